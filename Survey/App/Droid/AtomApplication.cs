using System;
using System.Composition.Hosting;
using System.IO;
using Android.App;
using App.Droid.Utils;
using Brimeto.Ems;
using Brimeto.Ems.Bsi.Sensors;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace App.Droid
{
    /// <summary>
    /// The app's start: it composes the managers and services of the library with MEF over one data folder (the
    /// app's files folder, with the folders of imports, exports, downloads and pictures in it), hands them to the
    /// screens, and starts the GNSS receiver's driver. The manifest names it as the app's application.
    /// </summary>
    public class AtomApplication : Application
    {
        public override void OnCreate()
        {
            base.OnCreate();
            string dataDirectory = FilesDir.AbsolutePath;
            ContainerConfiguration configuration = new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly)
                .WithExport(dataDirectory, "DataDirectoryPath");
            foreach (string folder in new[] { "Import", "Export", "Download", "Pictures" })
            {
                configuration.WithExport(Directory.CreateDirectory(Path.Combine(dataDirectory, folder)).FullName, folder + "DirectoryPath");
            }
            PlatBase.Container = configuration.CreateContainer();
            PlateauService.stakeoutService = PlatBase.GetDenpendency<IStakeoutService>();
            PlateauService.coordSysService = PlatBase.GetDenpendency<ICoordSysService>();
            PlateauService.receiverService = PlatBase.GetDenpendency<IReceiverService>();
            PlateauService.cogoService = PlatBase.GetDenpendency<IAtomCogoService>();
            PlateauService.surveyService = PlatBase.GetDenpendency<IAtomSurveyService>();
            PlateauService.jobService = PlatBase.GetDenpendency<IJobService>();
            PlateauService.dataService = PlatBase.GetDenpendency<IDataService>();
            PlateauService.roadService = PlatBase.GetDenpendency<IRoadService>();
            PlateauService.positionService = PlatBase.GetDenpendency<IPositionService>();
            PlateauService.antennaService = PlatBase.GetDenpendency<IAntennaService>();
            PlateauService.instrumentService = PlatBase.GetDenpendency<IInstrumentService>();
            PlateauService.targetService = PlatBase.GetDenpendency<ITargetService>();
            PlateauService.opticalAlgorithService = PlatBase.GetDenpendency<IOpticalAlgorithService>();
            PlateauService.totalStationService = PlatBase.GetDenpendency<ITotalStationService>();
            StartInstrument();
        }

        /// <summary>
        /// Loads the driver of the instrument in use (the total station when IUtilService.GetInstrumentType is
        /// ExternalOptical, else the GNSS receiver) and connects the device last chosen (ConfigTags.ReceiverSelectedDevice),
        /// whose positions or measurements the stakeout screens show.
        /// </summary>
        private async void StartInstrument()
        {
            try
            {
                IInstrumentManager instrument = PlatBase.GetDenpendency<IUtilService>().GetInstrumentType() == PositionInstrumentType.ExternalOptical
                    ? (IInstrumentManager)PlatBase.GetDenpendency<IOpticalInstrumentManager>() : PlatBase.GetDenpendency<IGnssInstrumentManager>();
                string device;
                if ((await instrument.StartDriver(DriverCategory.Gnss)).IsSuccess()
                    && PlatBase.GetDenpendency<IConfigureManager>().TryGetValue(ConfigTags.ReceiverSelectedDevice, out device).IsSuccess())
                {
                    DevicePoco receiver = ServiceMethod.DeserialContent<DevicePoco>(device);
                    await instrument.Connect(receiver.connectionType, receiver.Name);
                }
            }
            catch (Exception e)
            {
                this.Logger().Error(e.ToString());
            }
        }
    }
}
