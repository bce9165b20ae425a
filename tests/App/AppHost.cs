using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.IO;
using Brimeto.Ems;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The app as the host (stubs/AndroidHost) runs it, over a files folder of its own (ANDROID_FILES_DIR). A test
    /// stores what a screen is to find through Compose, the library composed over that folder as the app composes
    /// it, and then runs the screen. The host's UI thread is one for the process: such tests share a collection.
    /// </summary>
    public abstract class AppHost : IDisposable
    {
        protected readonly string files = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));

        protected AppHost()
        {
            Environment.SetEnvironmentVariable("ANDROID_FILES_DIR", files);
        }

        protected CompositionHost Compose()
        {
            return new ContainerConfiguration().WithAssembly(typeof(PlatBase).Assembly)
                .WithExport(files, "DataDirectoryPath").WithExport(files, "DownloadDirectoryPath").CreateContainer();
        }

        /// <summary>Runs the host on the activity with its JSON parameter and the commands: the lines that it prints.</summary>
        protected static string[] Run(Type activity, string json, params string[] commands)
        {
            return Run(activity, json, (IEnumerable<string>)commands);
        }

        /// <summary>The commands are taken one at a time, so that a test can change the scene between two of them.</summary>
        protected static string[] Run(Type activity, string json, IEnumerable<string> commands)
        {
            StringWriter output = new StringWriter();
            Assert.Equal(0, AndroidHost.Program.Run(new[] { activity.FullName, json }, new Script(commands), output, false));
            return output.ToString().Split(Environment.NewLine);
        }

        private class Script : TextReader
        {
            private readonly IEnumerator<string> commands;

            public Script(IEnumerable<string> commands)
            {
                this.commands = commands.GetEnumerator();
            }

            public override string ReadLine()
            {
                return commands.MoveNext() ? commands.Current : null;
            }
        }

        public void Dispose()
        {
            Directory.Delete(files, true);
        }
    }
}
