// Stand-in for the vendor SDK runtime (see Brasatec.csproj): RTK and RTX surveys, their links and
// correction sources.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Runs one corrected survey at a time: a link carries the corrections of a correction source.
    /// </summary>
    public interface IBrasatecRtkSurvey : IBrasatecInterface
    {
        event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;

        event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;

        IList<LinkParameterType> ListSupportedLinkParameterTypes();

        IList<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);

        ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);

        ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);

        IAsyncResult BeginStartSurvey(SurveySettings settings, AsyncCallback callback, object state);

        void EndStartSurvey(IAsyncResult asyncResult);

        IAsyncResult BeginEndSurvey(AsyncCallback callback, object state);

        void EndEndSurvey(IAsyncResult asyncResult);

        /// <summary>
        /// Drops the link of the given type; a survey running over it goes down with it.
        /// </summary>
        IAsyncResult BeginDisconnectLink(LinkParameterType linkParameterType, AsyncCallback callback, object state);

        void EndDisconnectLink(IAsyncResult asyncResult);
    }

    /// <summary>
    /// The aliases are the older names of the same links.
    /// </summary>
    public enum LinkParameterType
    {
        InternalInternet, ControllerInternet, InternalModem, ControllerModem, BluetoothModem, InternalRadio,
        InternalBluetooth, ExternalRadio, RTXSatellite, SBASSatellite,
        Internal = InternalInternet, Gprs = InternalInternet, External = ControllerInternet, RadioInternal = InternalRadio,
        RadioBluetooth = InternalBluetooth, RadioExternal = ExternalRadio, RtxSatellite = RTXSatellite
    }

    public enum CorrectionDataSourceType { Ntrip, Msr, Cmr, LocalBase, Usb, BluetoothRover, RtxViaIp, Swepos, HXWaypoint, Rinex, BT = BluetoothRover }

    public enum BroadcastFormat { CMR, CMRPlus, RTCM2, RTCM3 }

    public enum SurveyState { NotRunning, Starting, Running, Ending, LinkDown }

    public enum ReferenceFrame { WGS84, ITRF2008, ITRF2014 }

    public enum TectonicPlate { None }

    public enum RtxDataStream { Auto, Internet }

    public interface IRtkFeature
    {
    }

    public class SurveySettings
    {
        public SurveySettings(ILinkParameter linkParameter, ICorrectionDataSource correctionDataSource, List<IRtkFeature> features)
        {
            LinkParameter = linkParameter;
            CorrectionDataSource = correctionDataSource;
            Features = features;
        }

        public ILinkParameter LinkParameter { get; private set; }

        public ICorrectionDataSource CorrectionDataSource { get; private set; }

        public List<IRtkFeature> Features { get; private set; }
    }

    public class SurveyStateChangedEventArgs : EventArgs
    {
        public SurveyStateChangedEventArgs(SurveyState surveyState)
        {
            SurveyState = surveyState;
        }

        public SurveyState SurveyState { get; private set; }
    }

    public class ReferenceStationUpdateEventArgs : EventArgs
    {
        public ReferenceStationUpdateEventArgs(BaseStation referenceStation)
        {
            ReferenceStation = referenceStation;
        }

        public BaseStation ReferenceStation { get; private set; }
    }

    public class BaseStation
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Coordinates Coordinates { get; set; }
        public double AntennaHeight { get; set; }
        public AdvancedBaseData AdvancedBaseData { get; set; }
    }

    public class AdvancedBaseData
    {
        public string Code { get; set; }
        public int AntennaId { get; set; }
    }

    public interface ILinkParameter
    {
        LinkParameterType Type { get; }
    }

    public interface ILinkParameterControllerInternetSettings : ILinkParameter
    {
        ITCPCommunicator Communicator { get; set; }
    }

    public interface ILinkParameterInternalInternetSettings : ILinkParameter
    {
        string APN { get; set; }
        string Pin { get; set; }
        string User { get; set; }
        string Password { get; set; }
    }

    public interface ILinkParameterInternalRadioSettings : ILinkParameter
    {
        int ChannelId { get; set; }

        IList<RadioChannelInfo> ScanForChannels();
    }

    public interface ILinkParameterExternalRadioSettings : ILinkParameter
    {
        int Port { get; set; }
        int BaudRate { get; set; }
        int DataBits { get; set; }
        Parity Parity { get; set; }
        int StopBits { get; set; }
    }

    public interface ILinkParameterRTXSatelliteSettings : ILinkParameter
    {
    }

    public interface ILinkParameterInternalBluetoothSettings : ILinkParameter
    {
    }

    public class RadioChannelInfo
    {
        public int Id { get; set; }
        public double Frequency { get; set; }
        public bool InUse { get; set; }
    }

    public interface ICorrectionDataSource
    {
    }

    /// <summary>
    /// A caster on the internet (NTRIP and the like): its address, account, mount point and the
    /// format of its corrections.
    /// </summary>
    public interface ICorrectionDataSourceInternetSettings : ICorrectionDataSource
    {
        string Ip { get; set; }
        int Port { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string MountPoint { get; set; }
        BroadcastFormat Format { get; set; }

        IAsyncResult BeginGetMountPoints(ILinkParameter linkParameter, AsyncCallback callback, object state);

        IReadOnlyList<string> EndGetMountPoints(IAsyncResult asyncResult);
    }

    /// <summary>
    /// A base station whose position is known.
    /// </summary>
    public interface ICorrectionDataSourceBaseSettings : ICorrectionDataSource
    {
        int BaseStationIndex { get; set; }
        Coordinates BasePoint { get; set; }
        string Name { get; set; }
        string Code { get; set; }
        double AntennaHeight { get; set; }
        BroadcastFormat Format { get; set; }
    }

    public interface ICorrectionDataSourceBluetoothRoverSettings : ICorrectionDataSource
    {
        string Address { get; set; }

        IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback, object state);

        BluetoothDeviceList EndLoadBluetoothDevices(IAsyncResult asyncResult);
    }

    public class BluetoothDeviceList
    {
        public IList<BluetoothDevice> BluetoothDevices { get; set; }
    }

    public class BluetoothDevice
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public interface ICorrectionDataSourceRtx : ICorrectionDataSource
    {
        ReferenceFrame ReferenceFrame { get; set; }
        double ReferenceFrameEpoch { get; set; }
        TectonicPlate TectonicPlate { get; set; }

        IEnumerable<ReferenceFrame> ListSupportedReferenceFrames();

        IEnumerable<double> ListSupportedReferenceFrameEpochs();

        IEnumerable<TectonicPlateDetails> GetTectonicPlates(Coordinates coordinates);

        IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback, object state);

        IEnumerable<TectonicPlateDetails> EndGetTectonicPlates(IAsyncResult asyncResult);
    }

    public interface ICorrectionDataSourceRtxViaIpSettings : ICorrectionDataSourceRtx
    {
        RtxDataStream Stream { get; set; }

        IEnumerable<RtxDataStream> ListSupportedRTXDataStreams();
    }

    public class TectonicPlateDetails
    {
        public string PlateName { get; set; }
        public string Status { get; set; }
        public string PlateTectonicCustomer { get; set; }
        public string PlateTectonicDataAccessLevel { get; set; }
        public string TectonicPlateDescription { get; set; }
        public int TectonicPlateId { get; set; }
        public string TectonicPlateName { get; set; }
        public string Version { get; set; }
    }
}
