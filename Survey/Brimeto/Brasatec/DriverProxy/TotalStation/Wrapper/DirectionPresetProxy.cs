namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Eight fixed joystick directions, numbered clockwise from up in steps of 45°.
    /// </summary>
    public enum DirectionPresetProxy
    {
        /// <summary>
        /// Up.
        /// </summary>
        DP_Up = 0,
        /// <summary>
        /// Up right.
        /// </summary>
        DP_UpRight = 1,
        /// <summary>
        /// Right.
        /// </summary>
        DP_Right = 2,
        /// <summary>
        /// Down right.
        /// </summary>
        DP_DownRight = 3,
        /// <summary>
        /// Down.
        /// </summary>
        DP_Down = 4,
        /// <summary>
        /// Down left.
        /// </summary>
        DP_DownLeft = 5,
        /// <summary>
        /// Left.
        /// </summary>
        DP_Left = 6,
        /// <summary>
        /// Up left.
        /// </summary>
        DP_UpLeft = 7
    }
}
