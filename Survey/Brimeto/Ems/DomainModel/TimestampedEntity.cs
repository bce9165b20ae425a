using System;

namespace Brimeto.Ems.DomainModel
{
    /// <summary>
    /// A row that keeps when it was created and last changed (UTC).
    /// </summary>
    public abstract class TimestampedEntity
    {
        public DateTime CreatedUtc { get; set; }

        public DateTime UpdatedUtc { get; set; }
    }
}
