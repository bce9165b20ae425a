/*
 * Holds a coordinate system name and zone and resolves their numeric Id through a lookup service.
 * Each constructor stores the names in either the broadcast-RTCM pair or the plain pair, depending
 * on isBroadcastRtcm. All Id lookups read SystemName and ZoneName. When no service is passed, Id
 * keeps its current value, so callers can resolve it later with either GetId overload.
 */
using System;

using Services.Pcl.Interface;

namespace Services.Pcl.Poco
{
    public class CoordSysPoco : NamePoco
    {
        #region Constructor

        public CoordSysPoco()
        { }

        public CoordSysPoco(string systemName, string zoneName, ICoordSysService coordSysService = null, bool isBroadcastRtcm = false)
        {
            IsBroadcastRtcm = isBroadcastRtcm;
            // Exactly one of the two name pairs is filled here, and the other pair keeps its
            // default.
            if ( isBroadcastRtcm )
            {
                SystemNameBroadcastRtcm = systemName;
                ZoneNameBroadcastRtcm = zoneName;
            }
            else
            {
                SystemName = systemName;
                ZoneName = zoneName;
            }

            if (coordSysService != null )
                Id = coordSysService.GetCrsIdByName(SystemName, ZoneName);
        }

        public CoordSysPoco(string systemName, string zoneName, DateTime updateTime, ICoordSysService coordSysService = null, bool isBroadcastRtcm = false)
        {
            IsBroadcastRtcm = isBroadcastRtcm;
            if (isBroadcastRtcm)
            {
                SystemNameBroadcastRtcm = systemName;
                ZoneNameBroadcastRtcm = zoneName;
            }
            else
            {
                SystemName = systemName;
                ZoneName = zoneName;
            }
            // Same routing as the constructor above, with the update timestamp also stored.
            UpdateTime = updateTime;

            if (coordSysService != null )
                Id = coordSysService.GetCrsIdByName(SystemName, ZoneName);
        }
        #endregion
        #region Properties

        public string SystemName { get; set; }

        public string ZoneName { get; set; }

        public string SystemNameBroadcastRtcm { get; set; }

        public string ZoneNameBroadcastRtcm { get; set; }

        public bool IsBroadcastRtcm { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// Refreshes Id from the service and returns it. With a null service no lookup happens, and
        /// the current Id is returned unchanged.
        /// </summary>
        public int GetId(ICoordSysService coordSysService)
        {
            if (coordSysService != null)
                Id = coordSysService.GetCrsIdByName(SystemName, ZoneName);
            return Id;
        }

        /// <summary>
        /// Same as the overload above, but the Id comes from the CRS manager instead of the
        /// coordinate system service.
        /// </summary>
        public int GetId(Brimeto.Ems.Lsi.ICrsManager crsManager)
        {
            if (crsManager != null)
                Id = crsManager.GetCrsIdByName(SystemName, ZoneName);
            return Id;
        }
        #endregion
    }
}
