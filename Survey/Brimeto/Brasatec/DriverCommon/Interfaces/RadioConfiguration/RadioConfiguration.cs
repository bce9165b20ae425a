using System;
using Brimeto.Brasatec.Interfaces.RadioConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.RadioConfiguration
{
    /// <summary>
    /// A radio configuration whose channel and network id stay within the radio's ranges.
    /// </summary>
    public class RadioConfiguration : IRadioConfiguration
    {
        private int channel;
        private int networkId;

        public RadioConfiguration(RadioMode radioMode, int channelMin, int channelMax, int networkIdMin, int networkIdMax, int channel, int networkId)
        {
            RadioMode = radioMode;
            ChannelMin = channelMin;
            ChannelMax = channelMax;
            NetworkIdMin = networkIdMin;
            NetworkIdMax = networkIdMax;
            // The fields, not the virtual setters: a subclass's setter may forward to an object
            // that it has not set up yet.
            this.channel = channel;
            this.networkId = networkId;
        }

        public RadioMode RadioMode { get; private set; }

        public int ChannelMin { get; private set; }

        public int ChannelMax { get; private set; }

        public int NetworkIdMin { get; private set; }

        public int NetworkIdMax { get; private set; }

        public virtual int Channel
        {
            get { return channel; }
            set
            {
                if (value < ChannelMin || value > ChannelMax)
                    throw new ArgumentOutOfRangeException("value", value, "The channel is outside the radio's range.");
                channel = value;
            }
        }

        public virtual int NetworkId
        {
            get { return networkId; }
            set
            {
                if (value < NetworkIdMin || value > NetworkIdMax)
                    throw new ArgumentOutOfRangeException("value", value, "The network id is outside the radio's range.");
                networkId = value;
            }
        }
    }
}
