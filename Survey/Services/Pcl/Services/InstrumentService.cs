using System.Composition;

using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The receiver series in use, in the settings store ("atom_gnss_instrument_serie"); R until
    /// another is set.
    /// </summary>
    [Export(typeof(IInstrumentService)), Shared]
    public class InstrumentService : ServiceBase, IInstrumentService
    {
        private readonly IConfigureManager configManager;

        [ImportingConstructor]
        public InstrumentService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        public InstrumentSeries CurrentInstrumentSerie
        {
            get { return configManager.GetOrAddSetting(ConfigTags.GnssInstrumentSerie, InstrumentSeries.R); }
        }
    }
}
