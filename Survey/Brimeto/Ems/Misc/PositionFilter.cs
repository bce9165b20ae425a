using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Misc
{
    /// <summary>
    /// A step of the position pipeline: a reading that passes Predicate is handed to Process, and
    /// what Process returns goes on. Filters run by ascending Priority.
    /// </summary>
    public abstract class PositionFilter
    {
        public int Priority { get; protected set; }

        public abstract bool Predicate(IGnssPositionReading obj);

        public abstract IGnssPositionReading Process(IGnssPositionReading obj);
    }
}
