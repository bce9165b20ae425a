/*
 * Describes an observation that carries a UTC timestamp.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    using System;

    public interface ITimeObservation : IObservation
    {
        DateTime TimeUtc { get; }
    }
}
