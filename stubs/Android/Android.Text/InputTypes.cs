// Stand-in of Mono.Android's Android.Text.InputTypes (android.text.InputType constants).
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        /// <summary>
        /// Only a few of the library's values.
        /// </summary>
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationEmailAddress = 32,
        TextVariationPassword = 128,
        TextFlagMultiLine = 131072,
    }
}
