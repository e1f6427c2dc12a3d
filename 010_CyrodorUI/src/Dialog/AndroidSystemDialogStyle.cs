/*
 * Holds the colors and fonts used by AndroidSystemDialogBuilder as one shared instance whose
 * properties can be changed. The private constructor means new instances come only from Instance
 * or ResetToDefaultValues.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Dialog
{
    public class AndroidSystemDialogStyle
    {
        private static AndroidSystemDialogStyle _instance;

        public static AndroidSystemDialogStyle Instance
        {
            get
            {
                // Created lazily on first read, then the same object is returned until
                // ResetToDefaultValues replaces it.
                return _instance ?? (_instance = new AndroidSystemDialogStyle());
            }
            private set
            {
                _instance = value;
            }
        }

        public static void ResetToDefaultValues()
        {
            // Swaps in a fresh instance with default values. Code that already holds the old
            // instance keeps seeing its old values.
            Instance = new AndroidSystemDialogStyle();
        }

        public Color BackgroundColor { get; set; } = Color.FromHex("fafafa");
        public Font ButtonFont { get; set; } = Font.MakeSystemFont(FontType.Regular, 19);
        public Color DestructiveButtonColor { get; set; } = Color.RED;
        public Color MessageColor { get; set; } = Color.BLACK;
        public Font MessageFont { get; set; } = Font.MakeSystemFont(FontType.Regular, 16);
        public Color NormalButtonColor { get; set; } = Color.FromRGB(0, 122, 255);
        public Color SeperatorColor { get; set; } = Color.LIGHT_GRAY;
        public Color TextFieldBackgroundColor { get; set; } = Color.WHITE;
        public Color TextFieldBorderColor { get; set; } = Color.BLACK;
        public Color TitleColor { get; set; } = Color.BLACK;
        public Font TitleFont { get; set; } = Font.MakeSystemFont(FontType.Regular, 23);

        private AndroidSystemDialogStyle()
        {
        }
    }
}
