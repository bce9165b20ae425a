using Services.Pcl.Poco;

namespace App.Droid.Methods
{
    public static class AtomValidateMethods
    {
        /// <summary>Whether the job has a coordinate system of its own (a system and a zone), so positions are grid.</summary>
        public static bool IsCoordSysExist(this CoordSysPoco coordSys)
        {
            return coordSys != null && !string.IsNullOrEmpty(coordSys.SystemName) && !string.IsNullOrEmpty(coordSys.ZoneName);
        }

        /// <summary>Whether the job's grid comes from the transformation that the reference station broadcasts (RTCM).</summary>
        public static bool IsGridScale(this CoordSysPoco coordSys)
        {
            return coordSys != null && coordSys.IsBroadcastRtcm && !string.IsNullOrEmpty(coordSys.SystemNameBroadcastRtcm);
        }
    }
}
