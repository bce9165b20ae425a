/*
 * Declares events through which a GNSS instrument reports its status, survey state, power,
 * satellites, reference station, static log, RTX initialization and download progress.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// What a GNSS instrument reports of itself while it runs.
    /// </summary>
    public interface IGnssInstrumentMonitor
    {
        event Action<InstrumentStatus> OnInstrumentStatusChanged;
        event Action<GnssSurveyState> OnSurveyStateChanged;
        event Action<PowerStatus> OnPowerStatusChanged;
        /// <summary>
        /// Each satellite update carries a read-only list of details.
        /// </summary>
        event Action<IReadOnlyList<SatelliteDetails>> OnSatellitesUpdate;
        event Action<ReferenceStation> OnReferenceStationUpdate;
        event Action<StaticLogInfo> OnLogInfoUpdate;
        event Action<RtxInitializationState> OnRtxInitializationStateChanged;
        event Action<int> OnDownloadFileProgress;
    }
}
