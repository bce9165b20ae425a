using System;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// GNSS solution types as flags, so a filter can hold several; None matches every filter.
    /// </summary>
    [Flags]
    public enum SolutionType
    {
        None = 0,
        Auto = 1,
        RTKFloat = 2,
        Differential = 4,
        RtkFixed = 8,
        InternalGPS = 16,
        RTX = 32,
        RTXFast = 64,
        SBAS = 128,
        All = Auto | RTKFloat | Differential | RtkFixed | InternalGPS | RTX | RTXFast | SBAS,
        ALL = All,
    }
}
