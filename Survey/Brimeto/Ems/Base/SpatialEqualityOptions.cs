using System;

namespace Brimeto.Ems.Base
{
    /// <summary>
    /// How two spatial objects are compared: Exact compares every stored value; IgnoreGeodetic
    /// leaves out the latitude, longitude and height kept beside the X, Y and Z.
    /// </summary>
    [Flags]
    public enum SpatialEqualityOptions
    {
        Exact = 0,
        IgnoreGeodetic = 1,
    }
}
