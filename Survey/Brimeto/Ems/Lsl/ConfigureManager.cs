/*
 * Keeps named string settings in the SQLite store from the crud provider factory. Add refuses an
 * existing name, while Update and Remove go through TryGetWritable, so read-only entries are
 * refused. Reads return the value alone or with its times. Each entry records when it was created
 * and last updated, both in UTC. GetAntennasWithIds reads antenna entities from the same store.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.DomainModel;
using Brimeto.Ems.Lsi;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// The settings store: named values in the app's database. A read-only value can be neither
    /// changed nor removed. The third item of every tuple handed out is the time of the last
    /// change, as the callers read it; the other is the time the value was added.
    /// </summary>
    [Export(typeof(IConfigureManager)), Shared]
    internal class ConfigureManager : ManagerBase, IConfigureManager
    {
        private readonly ICrudProvider crud;

        [ImportingConstructor]
        public ConfigureManager(ICrudProviderFactory crudProviderFactory)
        {
            Requires.NotNull(crudProviderFactory, "crudProviderFactory");
            // The provider is checked at once, before any call uses it.
            crud = crudProviderFactory.GetOrCreate(CrudProviderType.SQLite);
            Requires.NotNull(crud, "crudProvider");
        }

        public ReturnCode Add(string name, string value, bool readOnly = false)
        {
            Requires.NotNullOrWhiteSpace(name, "name");
            // A name that already exists gives Error_Conflict and leaves the stored value as it
            // is.
            if (crud.Read<ConfigureEntity>(name) != null)
            {
                return ReturnCode.Error_Conflict;
            }
            // One time is used for both fields, so a new entry's created and updated times are
            // equal.
            var now = DateTime.UtcNow;
            return crud.LogicCreate(new ConfigureEntity { Name = name, Value = value, ReadOnly = readOnly, CreatedUtc = now, UpdatedUtc = now });
        }

        public ReturnCode Update(string name, string value)
        {
            ConfigureEntity entity;
            // Read-only entries give Error_Unauthorized; a missing name gives whatever LogicTryGet
            // returned.
            var retCode = TryGetWritable(name, out entity);
            if (!retCode.IsSuccess())
            {
                return retCode;
            }
            entity.Value = value;
            entity.UpdatedUtc = DateTime.UtcNow;
            return crud.LogicUpdate(entity);
        }

        public ReturnCode TryGetValue(string name, out string value)
        {
            ConfigureEntity entity;
            var retCode = crud.LogicTryGet(name, out entity);
            // value is null when no entity was found, whatever the return code.
            value = entity == null ? null : entity.Value;
            return retCode;
        }

        public ReturnCode TryGetValueWithTime(string name, out Tuple<string, DateTime, DateTime> value)
        {
            ConfigureEntity entity;
            var retCode = crud.LogicTryGet(name, out entity);
            value = entity == null ? null : Tuple.Create(entity.Value, entity.CreatedUtc, entity.UpdatedUtc);
            return retCode;
        }

        public ReturnCode Remove(string name)
        {
            ConfigureEntity entity;
            var retCode = TryGetWritable(name, out entity);
            // The read-only check runs before deleting, so a read-only entry is never removed.
            return retCode.IsSuccess() ? crud.LogicDelete<ConfigureEntity>(name) : retCode;
        }

        /// <summary>
        /// The values whose names match an SQL LIKE pattern ('%' any run, '_' any one character).
        /// </summary>
        public IEnumerable<Tuple<string, string, DateTime, DateTime>> GetValuesNameLike(string pattern)
        {
            // The pattern goes in as a query parameter, and ToList runs the query at once; tuples
            // carry name, value, updated time, then created time.
            return crud.ReadMany<ConfigureEntity>("SELECT * FROM Entity_Configure WHERE Name LIKE ?", pattern)
                .Select(x => Tuple.Create(x.Name, x.Value, x.UpdatedUtc, x.CreatedUtc)).ToList();
        }

        public IEnumerable<IAntenna> GetAntennasWithIds(List<int> ids)
        {
            // Ids with no antenna entity are skipped; the others keep the order of ids, duplicates
            // included.
            return ids.Select(id => crud.Read<AntennaEntity>(id)).Where(x => x != null)
                .Select(x => (IAntenna)new Internal.Antenna(x)).ToList();
        }

        private ReturnCode TryGetWritable(string name, out ConfigureEntity entity)
        {
            var retCode = crud.LogicTryGet(name, out entity);
            // Read-only is checked only on success, and the entity is still handed out when
            // refused.
            return retCode.IsSuccess() && entity.ReadOnly ? ReturnCode.Error_Unauthorized : retCode;
        }
    }
}
