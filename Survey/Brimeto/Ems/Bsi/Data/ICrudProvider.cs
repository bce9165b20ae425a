using System;
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Ems.Bsi.Data
{
    /// <summary>
    /// Rows of the domain model's entities. Create, Update and Delete return the number of rows
    /// they changed, which is the matching Constants value when none was; keys are primary keys;
    /// SQL takes its values as ? parameters.
    /// </summary>
    public interface ICrudProvider
    {
        int Create(object obj, bool orReplace);
        int Create(IEnumerable objects, bool orReplace);
        int Update(object obj);
        int Update(IEnumerable objects);
        int Delete<T>(object key) where T : class;
        T Read<T>(object key) where T : class;
        IEnumerable<T> ReadMany<T>(Func<T, bool> predicate) where T : class;
        IEnumerable<T> ReadMany<T>(string sql, params object[] args) where T : class;
        T ExecuteScalar<T>(string sql, params object[] args);
    }
}
