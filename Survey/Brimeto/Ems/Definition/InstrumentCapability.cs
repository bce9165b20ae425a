/*
 * Names of the disconnect modes the instrument supports; the list starts empty.
 */
using System.Collections.Generic;

namespace Brimeto.Ems.Definition
{
    public class InstrumentCapability
    {
        public List<string> supportedDisconnectModes = new List<string>();
    }
}
