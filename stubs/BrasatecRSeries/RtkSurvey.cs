// Stand-in for the vendor's R-series receiver driver (see BrasatecRSeries.csproj): the corrected
// survey of the simulated receiver. It checks that the correction source can come over the link,
// runs the survey states, and reports a base it runs as; the corrections themselves change none
// of the fixes, which the fixes file gives with their solution.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.Driver.RSeries
{
    internal class RtkSurvey : IBrasatecRtkSurvey
    {
        private static readonly CorrectionDataSourceType[] InternetSources =
        {
            CorrectionDataSourceType.Ntrip, CorrectionDataSourceType.Msr, CorrectionDataSourceType.Cmr, CorrectionDataSourceType.RtxViaIp,
            CorrectionDataSourceType.Swepos, CorrectionDataSourceType.HXWaypoint, CorrectionDataSourceType.Rinex
        };

        private static readonly CorrectionDataSourceType[] RadioSources = { CorrectionDataSourceType.LocalBase, CorrectionDataSourceType.Usb };

        private static readonly Dictionary<LinkParameterType, CorrectionDataSourceType[]> Sources = new Dictionary<LinkParameterType, CorrectionDataSourceType[]>
        {
            { LinkParameterType.InternalInternet, InternetSources },
            { LinkParameterType.ControllerInternet, InternetSources },
            { LinkParameterType.InternalRadio, RadioSources },
            { LinkParameterType.ExternalRadio, RadioSources },
            { LinkParameterType.InternalBluetooth, new[] { CorrectionDataSourceType.BluetoothRover } },
            { LinkParameterType.RTXSatellite, new[] { CorrectionDataSourceType.HXWaypoint, CorrectionDataSourceType.Rinex } },
        };

        /// <summary>
        /// The sources with which the receiver runs as a base at a known point.
        /// </summary>
        private static readonly CorrectionDataSourceType[] BaseSources = { CorrectionDataSourceType.LocalBase, CorrectionDataSourceType.Msr, CorrectionDataSourceType.Usb };

        private readonly Receiver receiver;
        private SurveySettings running;

        public RtkSurvey(Receiver receiver)
        {
            this.receiver = receiver;
        }

        public event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;

        public event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;

        InterfaceType IBrasatecInterface.InterfaceType
        {
            get { return null; }
        }

        /// <summary>
        /// The internal radio channel of the running survey, or -1.
        /// </summary>
        public int ChannelInUse
        {
            get
            {
                var link = running == null ? null : running.LinkParameter as Link;
                return link != null && link.Type == LinkParameterType.InternalRadio ? link.ChannelId : -1;
            }
        }

        public IList<LinkParameterType> ListSupportedLinkParameterTypes()
        {
            return Sources.Keys.ToList();
        }

        public IList<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType)
        {
            CorrectionDataSourceType[] sources;
            return Sources.TryGetValue(linkParameterType, out sources) ? sources.ToList() : new List<CorrectionDataSourceType>();
        }

        public ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType)
        {
            return new Link(linkParameterType, this);
        }

        public ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType)
        {
            return new CorrectionSource(correctionDataSourceType);
        }

        public IAsyncResult BeginStartSurvey(SurveySettings settings, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() => Start(settings), callback, state);
        }

        public void EndStartSurvey(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginEndSurvey(AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                if (running == null)
                    throw new InvalidOperationException("No survey is running.");
                Stop();
            }, callback, state);
        }

        public void EndEndSurvey(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public IAsyncResult BeginDisconnectLink(LinkParameterType linkParameterType, AsyncCallback callback, object state)
        {
            return AsyncCall.Begin(() =>
            {
                if (running != null && running.LinkParameter.Type == linkParameterType)
                    Stop();
            }, callback, state);
        }

        public void EndDisconnectLink(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public void Stop()
        {
            if (running == null)
                return;
            ChangeState(SurveyState.Ending);
            running = null;
            ChangeState(SurveyState.NotRunning);
        }

        private void Start(SurveySettings settings)
        {
            if (running != null)
                throw new InvalidOperationException("A survey is running.");
            var source = (CorrectionSource)settings.CorrectionDataSource;
            if (!ListSupportedCorrectionDataSourceTypes(settings.LinkParameter.Type).Contains(source.Type))
                throw new NotSupportedException(source.Type + " corrections do not come over " + settings.LinkParameter.Type + ".");
            ChangeState(SurveyState.Starting);
            running = settings;
            ChangeState(SurveyState.Running);
            if (BaseSources.Contains(source.Type))
            {
                ReferenceStationUpdated?.Invoke(this, new ReferenceStationUpdateEventArgs(new BaseStation
                {
                    ID = source.BaseStationIndex,
                    Name = source.Name,
                    Coordinates = source.BasePoint,
                    AntennaHeight = source.AntennaHeight,
                    AdvancedBaseData = new AdvancedBaseData { Code = source.Code, AntennaId = receiver.AntennaInUse == null ? 0 : receiver.AntennaInUse.ID }
                }));
            }
        }

        private void ChangeState(SurveyState state)
        {
            SurveyStateChanged?.Invoke(this, new SurveyStateChangedEventArgs(state));
        }

        private class Link : ILinkParameterControllerInternetSettings, ILinkParameterInternalInternetSettings, ILinkParameterInternalRadioSettings,
            ILinkParameterExternalRadioSettings, ILinkParameterRTXSatelliteSettings, ILinkParameterInternalBluetoothSettings
        {
            private readonly RtkSurvey survey;

            public Link(LinkParameterType type, RtkSurvey survey)
            {
                Type = type;
                this.survey = survey;
                ChannelId = -1;
            }

            public LinkParameterType Type { get; private set; }
            public ITCPCommunicator Communicator { get; set; }
            public string APN { get; set; }
            public string Pin { get; set; }
            public string User { get; set; }
            public string Password { get; set; }
            public int ChannelId { get; set; }
            public int Port { get; set; }
            public int BaudRate { get; set; }
            public int DataBits { get; set; }
            public Parity Parity { get; set; }
            public int StopBits { get; set; }

            /// <summary>
            /// The channels of the radio's channel table, the one in use marked.
            /// </summary>
            public IList<RadioChannelInfo> ScanForChannels()
            {
                return Enumerable.Range(1, 3)
                    .Select(id => new RadioChannelInfo { Id = id, Frequency = 450.0 + 0.125 * (id - 1), InUse = id == survey.ChannelInUse })
                    .ToList();
            }
        }

        private class CorrectionSource : ICorrectionDataSourceInternetSettings, ICorrectionDataSourceBaseSettings,
            ICorrectionDataSourceBluetoothRoverSettings, ICorrectionDataSourceRtxViaIpSettings
        {
            public CorrectionSource(CorrectionDataSourceType type)
            {
                Type = type;
            }

            public CorrectionDataSourceType Type { get; private set; }
            public string Ip { get; set; }
            public int Port { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string MountPoint { get; set; }
            public BroadcastFormat Format { get; set; }
            public int BaseStationIndex { get; set; }
            public Coordinates BasePoint { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public double AntennaHeight { get; set; }
            public string Address { get; set; }
            public ReferenceFrame ReferenceFrame { get; set; }
            public double ReferenceFrameEpoch { get; set; }
            public TectonicPlate TectonicPlate { get; set; }
            public RtxDataStream Stream { get; set; }

            public IAsyncResult BeginGetMountPoints(ILinkParameter linkParameter, AsyncCallback callback, object state)
            {
                return AsyncCall.Begin(() => ReadSourceTable(linkParameter), callback, state);
            }

            public IReadOnlyList<string> EndGetMountPoints(IAsyncResult asyncResult)
            {
                return AsyncCall.End<IReadOnlyList<string>>(asyncResult);
            }

            /// <summary>
            /// Asks the caster for its source table and keeps the name of each stream (STR) line.
            /// </summary>
            private IReadOnlyList<string> ReadSourceTable(ILinkParameter linkParameter)
            {
                if (!Sources[linkParameter.Type].Contains(CorrectionDataSourceType.Ntrip))
                    throw new NotSupportedException("No caster can be reached over " + linkParameter.Type + ".");
                using (var client = new TcpClient(Ip, Port))
                {
                    client.ReceiveTimeout = 10000;
                    var stream = client.GetStream();
                    byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.0\r\nUser-Agent: NTRIP R-series\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var mountPoints = new List<string>();
                    string line;
                    while ((line = reader.ReadLine()) != null && line != "ENDSOURCETABLE")
                    {
                        if (line.StartsWith("STR;"))
                            mountPoints.Add(line.Split(';')[1]);
                    }
                    return mountPoints;
                }
            }

            public IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback, object state)
            {
                // No radio reaches any device here, so a scan finds none.
                return AsyncCall.Begin(() => new BluetoothDeviceList { BluetoothDevices = new List<BluetoothDevice>() }, callback, state);
            }

            public BluetoothDeviceList EndLoadBluetoothDevices(IAsyncResult asyncResult)
            {
                return AsyncCall.End<BluetoothDeviceList>(asyncResult);
            }

            public IEnumerable<ReferenceFrame> ListSupportedReferenceFrames()
            {
                return Enum.GetValues(typeof(ReferenceFrame)).Cast<ReferenceFrame>();
            }

            /// <summary>
            /// The current epoch, as a decimal year.
            /// </summary>
            public IEnumerable<double> ListSupportedReferenceFrameEpochs()
            {
                DateTime now = DateTime.UtcNow;
                return new[] { Math.Round(now.Year + (now.DayOfYear - 1) / 365.25, 2) };
            }

            /// <summary>
            /// The plates come from the correction service, which cannot be reached here.
            /// </summary>
            public IEnumerable<TectonicPlateDetails> GetTectonicPlates(Coordinates coordinates)
            {
                return new List<TectonicPlateDetails>();
            }

            public IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback, object state)
            {
                return AsyncCall.Begin(() => GetTectonicPlates(coordinates), callback, state);
            }

            public IEnumerable<TectonicPlateDetails> EndGetTectonicPlates(IAsyncResult asyncResult)
            {
                return AsyncCall.End<IEnumerable<TectonicPlateDetails>>(asyncResult);
            }

            public IEnumerable<RtxDataStream> ListSupportedRTXDataStreams()
            {
                return Enum.GetValues(typeof(RtxDataStream)).Cast<RtxDataStream>();
            }
        }
    }
}
