// Stand-in for Android.Content.Res.ColorStateList (the widget layer's part: state sets and their colours; the default colour is the one for the wildcard).
namespace Android.Content.Res
{
    public partial class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            States = states;
            Colors = colors;
        }

        public int[][] States { get; }
        public int[] Colors { get; }

        public int DefaultColor
        {
            get
            {
                for (var i = 0; i < States.Length; i++)
                {
                    if (States[i].Length == 0)
                        return Colors[i];
                }
                return Colors.Length > 0 ? Colors[0] : 0;
            }
        }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new int[] { color });
    }
}
