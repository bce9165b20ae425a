/*
 * Declares the receiver operations the screens use: named rover configurations that are listed as
 * NamePoco handles and then fetched, added or deleted through them, default rover and base
 * configurations, starting and stopping RTK, and status given through events and SurveyState.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Definition;

using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The GNSS receiver as the screens use it: the rover and base configurations, and RTK.
    /// </summary>
    public interface IReceiverService : IService
    {
        event Action<ReferenceStation> OnReferenceStationStatusChanged;

        event Action<int, string, bool, Action<bool>> OnDatumRtcmUpdate;

        GnssSurveyState SurveyState { get; }

        void TestBroadcastRtcm(int id);

        List<NamePoco> ListRoverConfig();

        /// <summary>
        /// A NamePoco returned by ListRoverConfig selects the full configuration.
        /// </summary>
        RtkRtxPoco GetRoverConfig(NamePoco poco);

        bool AddRoverConfig(RtkRtxPoco poco);

        bool DeleteRoverConfig(NamePoco poco);

        RtkRtxPoco GetRoverConfigDefault();

        RtkRtxPoco GetBaseConfigDefault();

        /// <summary>
        /// The caller passes the instrument series in; isDefault is false unless given.
        /// </summary>
        Task<ReturnCode> StartRtkRtx(RtkRtxPoco poco, InstrumentSeries instrumentSerie, bool isDefault = false);

        Task<bool> StopRTK();

        RadioChannel GetCurrentRadioChannel();
    }
}
