/*
 * Storage engines a CRUD provider factory can create; SQLite is the only one.
 */
namespace Brimeto.Ems.Bsi.Data
{
    public enum CrudProviderType
    {
        SQLite,
    }
}
