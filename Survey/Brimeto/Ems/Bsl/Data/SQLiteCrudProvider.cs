/*
 * Maps the ICrudProvider calls onto one sqlite-net connection. Writes return the number of rows
 * affected, and reads turn rows into the class given as T through sqlite-net's table mapping for
 * that type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Ems.Bsi.Data;
using SQLite;

namespace Brimeto.Ems.Bsl.Data
{
    /// <summary>
    /// ICrudProvider over one SQLite database file through sqlite-net. Opening the file creates
    /// (or completes) a table for every entity of the domain model.
    /// </summary>
    internal class SQLiteCrudProvider : ICrudProvider
    {
        private readonly SQLiteConnection connection;

        public SQLiteCrudProvider(string path)
        {
            // FullMutex opens SQLite in serialized mode, so this one connection can be used from
            // several threads; Create makes the file when it does not exist yet.
            connection = new SQLiteConnection(path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex);
            // Only types in this assembly are scanned, and each class marked with sqlite-net's
            // [Table] attribute gets its table before any call can reach the connection.
            foreach (var type in typeof(SQLiteCrudProvider).Assembly.GetTypes().Where(t => t.GetCustomAttribute<TableAttribute>() != null))
            {
                connection.CreateTable(type);
            }
        }

        public int Create(object obj, bool orReplace)
        {
            return orReplace ? connection.InsertOrReplace(obj) : connection.Insert(obj);
        }

        public int Create(IEnumerable objects, bool orReplace)
        {
            // sqlite-net puts the extra text between INSERT and INTO, so orReplace gives INSERT OR
            // REPLACE for every row, and an empty string gives a plain INSERT.
            return connection.InsertAll(objects, orReplace ? "OR REPLACE" : "");
        }

        public int Update(object obj)
        {
            return connection.Update(obj);
        }

        public int Update(IEnumerable objects)
        {
            return connection.UpdateAll(objects);
        }

        public int Delete<T>(object key) where T : class
        {
            // The key is matched against the primary key of T's mapped table, so T must be the
            // entity class and not some other type.
            return connection.Delete(key, connection.GetMapping(typeof(T)));
        }

        public T Read<T>(object key) where T : class
        {
            // Find looks the row up by primary key and gives null when no row matches, so callers
            // must check the result.
            return (T)connection.Find(key, connection.GetMapping(typeof(T)));
        }

        public IEnumerable<T> ReadMany<T>(Func<T, bool> predicate) where T : class
        {
            var map = connection.GetMapping(typeof(T));
            // The whole table is loaded and the predicate then runs in memory on each row, so the
            // cost grows with the table's size whatever the predicate selects.
            return connection.Query(map, "SELECT * FROM \"" + map.TableName + "\"").Cast<T>().Where(predicate);
        }

        public IEnumerable<T> ReadMany<T>(string sql, params object[] args) where T : class
        {
            return connection.Query(connection.GetMapping(typeof(T)), sql, args).Cast<T>();
        }

        public T ExecuteScalar<T>(string sql, params object[] args)
        {
            return connection.ExecuteScalar<T>(sql, args);
        }
    }
}
