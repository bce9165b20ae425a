/*
 * Event data carrying the spherical angles from an idle-angles notification. The angles are fixed
 * at construction.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using System;
    using Brimeto.Brasatec;

    public class IdleAnglesEventArgs : EventArgs
    {
        public IdleAnglesEventArgs(SphericalAngles angles)
        {
            Angles = angles;
        }

        public SphericalAngles Angles { get; private set; }
    }
}
