namespace Brimeto.Brasatec.Interfaces.RadioConfiguration
{
    /// <summary>
    /// A radio's mode, channel and network id, with the ranges the radio allows.
    /// </summary>
    public interface IRadioConfiguration
    {
        RadioMode RadioMode { get; }

        int Channel { get; set; }

        int ChannelMin { get; }

        int ChannelMax { get; }

        int NetworkId { get; set; }

        int NetworkIdMin { get; }

        int NetworkIdMax { get; }
    }
}
