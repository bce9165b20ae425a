/*
 * Manages named string settings: add (optionally read-only), update, read, remove and search by
 * name pattern, with each call reporting a ReturnCode; it can also fetch antennas by a list of
 * ids.
 */
using System;
using System.Collections.Generic;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter | Developers.Jack | Developers.Jianlin)]
    public interface IConfigureManager : IManager
    {
        ReturnCode Add(string name, string value, bool readOnly = false);
        ReturnCode Update(string name, string value);
        ReturnCode TryGetValue(string name, out string value);
        /// <summary>
        /// The tuple carries the value together with two timestamps.
        /// </summary>
        ReturnCode TryGetValueWithTime(string name, out Tuple<string, DateTime, DateTime> value);
        ReturnCode Remove(string name);
        IEnumerable<Tuple<string, string, DateTime, DateTime>> GetValuesNameLike(string pattern);
        IEnumerable<IAntenna> GetAntennasWithIds(List<int> ids);
    }
}
