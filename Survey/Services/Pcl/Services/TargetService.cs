/*
 * GetTarget hands out the stored target through GetOrAddSetting. The first call with nothing
 * stored saves a new OpticalTarget and returns it, and later calls read it back from JSON. The
 * settings manager comes by MEF import.
 */
using System.Composition;

using Brimeto.Ems.Lsi;

using Services.Pcl.Interface;
using Services.Pcl.Utils;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The total station's target in the settings store ("atom_optical_target").
    /// </summary>
    [Export(typeof(ITargetService)), Shared]
    public class TargetService : ServiceBase, ITargetService
    {
        private readonly IConfigureManager configManager;

        [ImportingConstructor]
        public TargetService(IConfigureManager configManager)
        {
            this.configManager = configManager;
        }

        public OpticalTarget GetTarget()
        {
            return configManager.GetOrAddSetting(ConfigTags.OpticalTarget, new OpticalTarget());
        }
    }
}
