namespace App.Droid.Utils
{
    public static class AtomConst
    {
        /// <summary>In debug mode the stakeout screens hide the position report.</summary>
        public const bool DebugSwitchOn = false;

        public const string AntennaFragmentTag = "AntennaFragment";

        /// <summary>The width of a spinner's drop-down list, in pixels.</summary>
        public const int DropDownListWidth = 400;
    }
}
