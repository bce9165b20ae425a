namespace Brimeto.Ems.Bsi.Data
{
    /// <summary>
    /// Hands out one provider per type and database name ("" for the app's database).
    /// </summary>
    public interface ICrudProviderFactory
    {
        ICrudProvider GetOrCreate(CrudProviderType type, string name = "");
    }
}
