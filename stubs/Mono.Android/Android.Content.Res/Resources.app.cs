// Stand-in for android.content.res.Resources (the app's part): resource values read from the app's
// Resources/values/*.xml (embedded in the assembly whose Resource class declares the id), the id mapped
// to its name through that Resource class, as aapt would have mapped it.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public partial class Resources
    {
        public bool GetBoolean(int id)
        {
            var (assembly, name) = FindName(id, "Boolean");
            return bool.Parse(FindValue(assembly, "bool", name));
        }

        static (Assembly, string) FindName(int id, string kind)
        {
            foreach (var type in Android.Runtime.AppTypes.All.Where(t => t.Name == kind && t.DeclaringType?.Name == "Resource"))
            {
                var field = type.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(int) && (int)f.GetRawConstantValue() == id);
                if (field != null)
                    return (type.Assembly, field.Name);
            }
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        static string FindValue(Assembly assembly, string element, string name)
        {
            foreach (var resource in assembly.GetManifestResourceNames().Where(r => r.StartsWith("Resources/values/", StringComparison.Ordinal)))
            {
                using var stream = assembly.GetManifestResourceStream(resource);
                var value = XDocument.Load(stream).Root?.Elements(element).FirstOrDefault(e => (string)e.Attribute("name") == name);
                if (value != null)
                    return value.Value.Trim();
            }
            throw new NotFoundException("No " + element + " named " + name);
        }

        public partial class NotFoundException : global::Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
