/*
 * Reads the antenna settings of a receiver series from the settings store. The class is exported
 * as one shared MEF instance, and the container hands it the store.
 */
using System.Composition;

using Brimeto.Ems.Bsi.Device;
using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The antenna of each receiver series in the settings store ("atom_antenna:" and the series).
    /// </summary>
    [Export(typeof(IAntennaService)), Shared]
    public class AntennaService : ServiceBase, IAntennaService
    {
        private readonly IConfigureManager configManager;

        [ImportingConstructor]
        public AntennaService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        public AntennaPoco GetAntenna(InstrumentSeries series)
        {
            // The series enum is joined by its name, so renaming an InstrumentSeries value moves
            // its antenna to a new key. A fresh AntennaPoco is the default when the key is new.
            return configManager.GetOrAddSetting(ConfigTags.Antenna + ConfigTags.ConfigSeparator + series, new AntennaPoco());
        }
    }
}
