/*
 * Holds a radio channel and the broadcast format used on it.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class InternalRadio
    {
        public RadioChannel RadioChannel { get; set; }

        public string BroadcastFormat { get; set; }
    }
}
