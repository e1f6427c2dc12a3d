// Stand-in for Android.Content.Res.Resources: display metrics and configuration of a phone in
// portrait (1080 x 2220 px at density 2.625); resource ids are looked up by name in the generated
// Resource classes of the loaded assemblies (Resource.Drawable.name and so on).
using System;
using System.Reflection;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public partial class Theme : Java.Lang.Object
        {
            public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray();
        }

        /// <summary>Returns 0 when no Resource class declares the name.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            foreach (Type type in Android.Runtime.AppTypes.All)
            {
                if (type.Name != "Resource" || type.IsNested)
                    continue;
                foreach (Type nested in type.GetNestedTypes())
                {
                    if (string.Equals(nested.Name, defType, StringComparison.OrdinalIgnoreCase)
                        && nested.GetField(name, BindingFlags.Public | BindingFlags.Static) is FieldInfo field && field.FieldType == typeof(int))
                        return (int)field.GetValue(null);
                }
            }
            return 0;
        }

        /// <summary>A drawable resource: nothing is drawn here, so a plain drawable stands for it.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => new Android.Graphics.Drawables.ColorDrawable();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Configuration Configuration { get; } = new Configuration();
    }
}
