using System.Composition.Hosting;
using System.IO;
using Brimeto.Ems.Lsi;

namespace Tests.Data
{
    /// <summary>
    /// The managers and services composed with MEF as the app's start composes them, over a fresh folder with the
    /// folders that the directory contracts name.
    /// </summary>
    internal static class Store
    {
        public static CompositionHost Compose(out string folder)
        {
            folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "import"));
            Directory.CreateDirectory(Path.Combine(folder, "export"));
            return new ContainerConfiguration()
                .WithAssembly(typeof(IDataManager).Assembly)
                .WithExport(Path.Combine(folder, "data"), "DataDirectoryPath")
                .WithExport(Path.Combine(folder, "import"), "ImportDirectoryPath")
                .WithExport(Path.Combine(folder, "export"), "ExportDirectoryPath")
                .WithExport(Path.Combine(folder, "download"), "DownloadDirectoryPath")
                .WithExport(Path.Combine(folder, "pictures"), "PicturesDirectoryPath")
                .CreateContainer();
        }
    }
}
