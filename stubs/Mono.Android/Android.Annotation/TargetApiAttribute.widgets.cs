// Stand-in for Android.Annotation.TargetApiAttribute (the widget layer's part).
using System;

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed partial class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}
