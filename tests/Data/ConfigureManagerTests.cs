/*
 * Tests the configuration store through a composed host. It covers adding, refusing a duplicate,
 * updating with timestamps, protected entries, listing by a name pattern, and removal.
 */
using System.IO;
using System.Linq;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Xunit;

namespace Tests.Data
{
    public class ConfigureManagerTests
    {
        [Fact]
        public void SettingsAddedUpdatedAndFoundByPattern()
        {
            string folder;
            using (var host = Store.Compose(out folder))
            {
                var config = host.GetExport<IConfigureManager>();
                Assert.Equal(ReturnCode.Ok_Created, config.Add("atom_job:A", "{\"n\":1}"));
                // A second Add of an existing key gives Error_Conflict; the later update shows the
                // stored value was "{\"n\":1}" not "again".
                Assert.Equal(ReturnCode.Error_Conflict, config.Add("atom_job:A", "again"));
                // The quotes and SQL text in this key are stored as plain text and come back
                // unchanged in the pattern listing below.
                Assert.Equal(ReturnCode.Ok_Created, config.Add("atom_job:B'); DROP TABLE Entity_Configure; --", "2"));
                // With the third argument true, the entry refuses both Update and Remove with
                // Error_Unauthorized.
                Assert.Equal(ReturnCode.Ok_Created, config.Add("atom_language", "en", true));

                Assert.Equal(ReturnCode.Ok_Updated, config.Update("atom_job:A", "{\"n\":3}"));
                System.Tuple<string, System.DateTime, System.DateTime> value;
                // Item1 is the value; Item2 and Item3 are times, and the update moves Item3 past
                // Item2.
                Assert.Equal(ReturnCode.Ok, config.TryGetValueWithTime("atom_job:A", out value));
                Assert.Equal("{\"n\":3}", value.Item1);
                Assert.True(value.Item3 > value.Item2);

                Assert.Equal(ReturnCode.Error_NotFound, config.Update("atom_job:C", "x"));
                Assert.Equal(ReturnCode.Error_Unauthorized, config.Update("atom_language", "de"));
                Assert.Equal(ReturnCode.Error_Unauthorized, config.Remove("atom_language"));

                // % acts as a wildcard: both job keys match, and atom_language does not.
                var jobs = config.GetValuesNameLike("atom_job:%").ToList();
                Assert.Equal(new[] { "atom_job:A", "atom_job:B'); DROP TABLE Entity_Configure; --" }, jobs.Select(x => x.Item1).OrderBy(x => x));
                Assert.Equal(value.Item3, jobs.Single(x => x.Item1 == "atom_job:A").Item3);

                Assert.Equal(ReturnCode.Ok_Accepted, config.Remove("atom_job:A"));
                string removed;
                // Once removed, the key is reported as Error_NotFound.
                Assert.Equal(ReturnCode.Error_NotFound, config.TryGetValue("atom_job:A", out removed));
            }
            Directory.Delete(folder, true);
        }
    }
}
