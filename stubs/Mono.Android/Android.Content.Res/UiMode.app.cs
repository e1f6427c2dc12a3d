// Stand-in for the android.content.res.Configuration UI_MODE_* values: a 4-bit type and the night bits.
namespace Android.Content.Res
{
    [System.Flags]
    public enum UiMode
    {
        TypeUndefined = 0,
        TypeNormal = 1,
        TypeDesk = 2,
        TypeCar = 3,
        TypeTelevision = 4,
        TypeAppliance = 5,
        TypeWatch = 6,
        TypeVrHeadset = 7,
        TypeMask = 15,
        NightNo = 16,
        NightYes = 32
    }
}
