using System;

using Brimeto.Ems.Cross.Types;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Publishes each new position of the active positioning instrument.
    /// </summary>
    public interface IPositionManager : IManager
    {
        event EventHandler<EventArgs<IGnssPositionReading>> PositionChanged;
    }
}
