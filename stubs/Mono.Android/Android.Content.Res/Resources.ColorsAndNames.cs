// Stand-in for Android.Content.Res.Resources: the system's shared resources and id names ("package:id/name") from
// the Resource classes.
namespace Android.Content.Res
{
    public partial class Resources
    {
        public static Resources System { get; } = new Resources();

        public int GetColor(int id, Theme theme)
        {
            var (assembly, name) = FindName(id, "Color");
            return (int)global::System.Convert.ToUInt32(FindValue(assembly, "color", name).TrimStart('#').PadLeft(8, 'F'), 16);
        }

        public string GetResourceName(int resid)
        {
            var (assembly, name) = FindName(resid, "Id");
            return assembly.GetName().Name + ":id/" + name;
        }
    }
}
