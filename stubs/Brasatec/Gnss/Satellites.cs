// Stand-in for the vendor SDK runtime (see Brasatec.csproj): tracked satellites and the mask.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Satellites
{
    public interface IBrasatecSatellites : IBrasatecInterface
    {
        event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;

        void StartSatelliteStreaming();

        void StopSatelliteStreaming();

        IList<SatelliteType> ListSupportedSatelliteTypes();

        SatelliteMask GetSatelliteMask();

        IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, object state);

        SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult);

        IAsyncResult BeginSetSatelliteMask(SatelliteMask mask, AsyncCallback callback, object state);

        void EndSetSatelliteMask(IAsyncResult asyncResult);

        void SetSatelliteEnabled(ISatellite satellite, bool enabled);
    }

    public enum SatelliteType { GPS, GLONASS, Galileo, BeiDou, QZSS, SBAS }

    /// <summary>
    /// The aliases are the older names of the same parameters.
    /// </summary>
    public enum SatelliteMaskParameterType { GPS, GLONASS, BEIDOU, GALILEO, L2C, L5, QZSS, MIN_ELEVATION, BeiDou = BEIDOU, MinElevation = MIN_ELEVATION }

    /// <summary>
    /// Elevation and azimuth in radians.
    /// </summary>
    public interface ISatellite
    {
        int Number { get; }
        SatelliteType SatelliteType { get; }
        double Elevation { get; }
        double Azimuth { get; }
        double SNR1 { get; }
        double SNR2 { get; }
        double SNR2C { get; }
        double SNR5 { get; }
        bool Used { get; }
        bool Enabled { get; }
    }

    public class SatelliteUpdateEventArgs : EventArgs
    {
        public SatelliteUpdateEventArgs(SatelliteContainer satelliteContainer)
        {
            SatelliteContainer = satelliteContainer;
        }

        public SatelliteContainer SatelliteContainer { get; private set; }
    }

    public class SatelliteContainer
    {
        public SatelliteContainer(List<ISatellite> satellites)
        {
            Satellites = satellites;
        }

        public IEnumerable<ISatellite> Satellites { get; private set; }
    }

    public class SatelliteMask
    {
        public SatelliteMask(IEnumerable<ISatelliteMaskParameter> parameters)
        {
            Parameters = parameters;
        }

        public IEnumerable<ISatelliteMaskParameter> Parameters { get; private set; }
    }

    public interface ISatelliteMaskParameter { SatelliteMaskParameterType Type { get; } }

    public interface ISatelliteMaskParameterTrackGPS : ISatelliteMaskParameter { bool TrackGPS { get; set; } }

    public interface ISatelliteMaskParameterTrackGlonass : ISatelliteMaskParameter { bool TrackGlonass { get; set; } }

    public interface ISatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameter { bool TrackBeiDou { get; set; } }

    public interface ISatelliteMaskParameterTrackGalileo : ISatelliteMaskParameter { bool TrackGalileo { get; set; } }

    public interface ISatelliteMaskParameterTrackL2C : ISatelliteMaskParameter { bool TrackL2C { get; set; } }

    public interface ISatelliteMaskParameterTrackL5 : ISatelliteMaskParameter { bool TrackL5 { get; set; } }

    public interface ISatelliteMaskParameterTrackQZSS : ISatelliteMaskParameter { bool TrackQZSS { get; set; } }

    /// <summary>
    /// Elevations in degrees.
    /// </summary>
    public interface ISatelliteMaskParameterMinElevation : ISatelliteMaskParameter
    {
        double MinElevation { get; set; }
        double MinElevationMinimum { get; }
        double MinElevationMaximum { get; }
    }
}
