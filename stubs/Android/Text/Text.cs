// Stand-in for Android.Text: the input types of a text field.
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassNumber = 0x2,
        NumberFlagSigned = 0x1000,
        NumberFlagDecimal = 0x2000,
    }
}

namespace Android.Text.Method
{
    /// <summary>The app imports this namespace; nothing in it is called.</summary>
    public class DigitsKeyListener : Java.Lang.Object
    {
    }
}
