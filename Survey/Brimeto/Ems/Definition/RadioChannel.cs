/*
 * A radio channel by its id, with its frequency and whether it is in use.
 */
namespace Brimeto.Ems.Definition
{
    public class RadioChannel
    {
        public int RadioChannelId { get; set; }
        public double Frequency { get; set; }
        public bool InUse { get; set; }
    }
}
