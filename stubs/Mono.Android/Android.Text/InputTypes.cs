// Stand-in for Android.Text.InputTypes.
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3,
        TextVariationEmailAddress = 32, TextVariationPassword = 128, TextFlagAutoCorrect = 32768, TextFlagMultiLine = 131072,
        NumberVariationPassword = 16, NumberFlagDecimal = 8192
    }
}
