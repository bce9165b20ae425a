using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Bsl.Data
{
    /// <summary>
    /// Opens the databases in the app's data folder (the "DataDirectoryPath" contract): the
    /// app's own, Ems.db, for the name "", and NAME.db for any other name. Each is opened once.
    /// </summary>
    [Export(typeof(ICrudProviderFactory)), Shared]
    internal class CrudProviderFactory : ICrudProviderFactory
    {
        private readonly string dataDirectory;
        private readonly Dictionary<string, ICrudProvider> providers = new Dictionary<string, ICrudProvider>();

        [ImportingConstructor]
        public CrudProviderFactory([Import("DataDirectoryPath")] string dataDirectory)
        {
            Requires.NotNullOrWhiteSpace(dataDirectory, "dataDirectory");
            this.dataDirectory = dataDirectory;
        }

        public ICrudProvider GetOrCreate(CrudProviderType type, string name = "")
        {
            lock (providers)
            {
                ICrudProvider provider;
                if (!providers.TryGetValue(name, out provider))
                {
                    Directory.CreateDirectory(dataDirectory);
                    provider = new SQLiteCrudProvider(Path.Combine(dataDirectory, (name == "" ? "Ems" : name) + ".db"));
                    providers.Add(name, provider);
                }
                return provider;
            }
        }
    }
}
