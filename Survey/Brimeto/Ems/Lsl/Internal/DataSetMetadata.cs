/*
 * Exposes a stored data set row through IDataSetMetadata, reading the wrapped entity on every
 * access so later changes to the row show at once; Srid is the only property that writes back.
 */
using System;
using Brimeto.Ems.Definition;
using Brimeto.Ems.DomainModel;
using Brimeto.Ems.Lsi;

namespace Brimeto.Ems.Lsl.Internal
{
    /// <summary>
    /// A dataset over its row.
    /// </summary>
    internal class DataSetMetadata : IDataSetMetadata
    {
        /// <summary>
        /// Keeps the given row as is; with a null entity, every property throws when read.
        /// </summary>
        public DataSetMetadata(DataSetEntity entity)
        {
            Entity = entity;
        }

        public DataSetEntity Entity { get; private set; }

        public int Id
        {
            get { return Entity.Id; }
        }

        public string Name
        {
            get { return Entity.Name; }
        }

        public DataSetType Type
        {
            // The stored number is cast straight to DataSetType, so a number with no named member
            // still comes back, as an unnamed value.
            get { return (DataSetType)Entity.Type; }
        }

        public int Srid
        {
            get { return Entity.Srid; }
            // Changes only the entity in memory; the row is not stored here.
            set { Entity.Srid = value; }
        }

        public DateTime CreatedUtc
        {
            get { return Entity.CreatedUtc; }
        }

        public DateTime UpdatedUtc
        {
            get { return Entity.UpdatedUtc; }
        }
    }
}
