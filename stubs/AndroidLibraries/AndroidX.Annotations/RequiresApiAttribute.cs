// Stand-in for androidx.annotation.RequiresApi: marks code for an API level and up.
using System;

namespace AndroidX.Annotations
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class RequiresApiAttribute : Attribute
    {
        public int Value { get; set; }
        public int Api { get; set; }
    }
}
