/*
 * A settable record of one plate and its service details; the two-argument constructor fills only
 * the name and status.
 */
namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A tectonic plate offered by a correction service for a position.
    /// </summary>
    public class TectonicPlateInfo
    {
        /// <summary>
        /// Leaves every property at its default (null or zero), for filling through the setters.
        /// </summary>
        public TectonicPlateInfo()
        {
        }

        public TectonicPlateInfo(string name, string status)
        {
            TectonicPlateName = name;
            Status = status;
        }

        public string PlateTectonicCustomer { get; set; }
        public string PlateTectonicDataAccessLevel { get; set; }
        public string TectonicPlateDescription { get; set; }
        public int TectonicPlateId { get; set; }
        public string TectonicPlateName { get; set; }
        public string Version { get; set; }
        public string Status { get; set; }
    }
}
