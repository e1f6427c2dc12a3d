// Stand-in for Android.Content.Res.Resources (the widget layer's part: a drawable id by name, looked up in the app's Resource class as aapt generates it, and the drawable for an id).
using System;
using System.Linq;
using System.Reflection;

namespace Android.Content.Res
{
    public partial class Resources
    {
        /// <summary>0 when no Resource class of a loaded assembly has the name under the type (e.g. Resource.Drawable.logo).</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var nestedName = char.ToUpperInvariant(defType[0]) + defType.Substring(1);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(t => t.Name == nestedName && t.DeclaringType?.Name == "Resource"))
                {
                    var field = type.GetField(name, BindingFlags.Public | BindingFlags.Static);
                    if (field != null && field.FieldType == typeof(int))
                        return (int)field.GetValue(null);
                }
            }
            return 0;
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => new Android.Graphics.Drawables.BitmapDrawable(this, new Android.Graphics.Bitmap(1, 1));

        public partial class Theme : Java.Lang.Object
        {
        }
    }
}
