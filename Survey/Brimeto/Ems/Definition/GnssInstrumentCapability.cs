using System.Collections.Generic;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// What the connected receiver supports, as the names of its link, correction source,
    /// satellite, motion, rate and log session types, and its radio channels.
    /// </summary>
    public class GnssInstrumentCapability
    {
        public List<string> supportedLinkTypes = new List<string>();
        public List<string> supportedCorrectionDataSource = new List<string>();
        public List<string> supportedSatelliteTypes = new List<string>();
        public List<string> supportedPositionMotions = new List<string>();
        public List<string> supportedPositionRates = new List<string>();
        public List<string> supportSurveyLogSessionType = new List<string>();
        public List<string> supportedBroadcastFormats = new List<string>();
        public List<RadioChannel> supportedRadioChannels = new List<RadioChannel>();
    }
}
