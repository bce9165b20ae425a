// The entities name the attributes of the older SQLite.Net PCL library (namespace
// SQLite.Net.Attributes); sqlite-net (namespace SQLite) recognises only its own attribute types,
// so the old names stand for them here.
global using TableAttribute = SQLite.TableAttribute;
global using ColumnAttribute = SQLite.ColumnAttribute;
global using PrimaryKeyAttribute = SQLite.PrimaryKeyAttribute;
global using AutoIncrementAttribute = SQLite.AutoIncrementAttribute;
global using IndexedAttribute = SQLite.IndexedAttribute;
global using NotNullAttribute = SQLite.NotNullAttribute;
global using IgnoreAttribute = SQLite.IgnoreAttribute;

namespace SQLite.Net.Attributes
{
}
