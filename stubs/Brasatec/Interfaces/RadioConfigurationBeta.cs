// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the receiver's internal radio.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.RadioConfigurationBeta
{
    public interface IBrasatecRadioConfigurationBeta : IBrasatecInterface
    {
        IList<RadioProtocolType> ListSupportedRadioProtocols();

        /// <summary>
        /// A new configuration for the protocol; the optional settings it takes are the interfaces
        /// it implements.
        /// </summary>
        IRadioConfigurationBeta CreateRadioConfiguration(RadioProtocolType protocolType);

        IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback, object state);

        IRadioConfigurationBeta EndGetRadioConfiguration(IAsyncResult asyncResult);

        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationBeta configuration, AsyncCallback callback, object state);

        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }

    /// <summary>
    /// TransparentEot is another spelling of TransparentEOT.
    /// </summary>
    public enum RadioProtocolType { TransparentEOT, TransparentFST, Satel, TransparentEot = TransparentEOT }

    public enum RadioSensitivityMode { Low, Medium, High }

    public interface IRadioConfigurationBeta { RadioProtocolType Type { get; } }

    /// <summary>
    /// Power in watts.
    /// </summary>
    public interface IRadioConfigurationOutputPower
    {
        double OutputPower { get; set; }

        IList<double> ListSupportedOutputPowers();
    }

    /// <summary>
    /// Speed in bits per second.
    /// </summary>
    public interface IRadioConfigurationAirLinkSpeed
    {
        int Speed { get; set; }

        IList<int> ListSupportedSpeeds();
    }

    public interface IRadioConfigurationSensitivity { RadioSensitivityMode Sensitivity { get; set; } }

    public interface IRadioConfigurationScrambler { bool ScramblerOn { get; set; } }

    public interface IRadioConfigurationForwardErrorCorrection { bool ErrorCorrectionOn { get; set; } }
}
