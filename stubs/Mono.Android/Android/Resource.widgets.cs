// Stand-in for Android.Resource (the widget layer's part: the state attributes).
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Attribute
        {
            public const int StateChecked = 16842912;
            public const int StatePressed = 16842919;
        }
    }
}
