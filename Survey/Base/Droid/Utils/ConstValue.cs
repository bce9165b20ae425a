namespace Base.Droid.Utils
{
    public static class ConstValue
    {
        /// <summary>The intent extra that carries a screen's parameter, as JSON.</summary>
        public const string NavToKey = "NavTo";

        /// <summary>The intent extra that carries a screen's result back to its caller, as JSON.</summary>
        public const string NavBackKey = "NavBack";

        /// <summary>The place of a value in a message text.</summary>
        public const string StringReplaceX = "{X}";
    }
}
