/*
 * Stores two rover configurations through the receiver service, then drives the manage screen to
 * list them, delete the first by a long press and Delete, and pick the one left, which the screen
 * returns as JSON. The store is checked afterwards through PlateauService's receiver service, so
 * the deletion must have been saved.
 */
using System.Composition.Hosting;
using System.Linq;
using App.Droid.Activities;
using App.Droid.Utils;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Xunit;

namespace Tests.App
{
    [Collection("AndroidHost")]
    public class RoverConfigTests : AppHost
    {
        [Fact]
        public void SavedConfigurationsAreListedDeletedAndOneReturned()
        {
            using (CompositionHost container = Compose())
            {
                IReceiverService receiver = container.GetExport<IReceiverService>();
                // Each add must report success for the list below to hold both.
                Assert.True(receiver.AddRoverConfig(new RtkRtxPoco { Name = "Net A" }));
                Assert.True(receiver.AddRoverConfig(new RtkRtxPoco { Name = "Radio B" }));
            }

            string[] lines = Run(typeof(ManageRoverConfigActivity), "{\"viewRoverConfigurationsType\":0}",
                "show", "longpick listview_roverconfigs 0", "button Delete", "show", "pick listview_roverconfigs 0");

            // Only the text before " | " is compared, so row details and dialog buttons are
            // ignored; after the delete, Radio B moves up to row 0.
            Assert.Equal(new[] { "    [0] Net A", "    [1] Radio B", "dialog: Info (Delete)", "    [0] Radio B" },
                lines.Where(l => l.StartsWith("    [") || l.StartsWith("dialog")).Select(l => l.Split(" | ")[0]));
            Assert.Contains(lines, l => l.StartsWith("finished: ManageRoverConfigActivity Ok {\"Id\":0,\"Name\":\"Radio B\","));
            // Only Radio B remains in the store.
            Assert.Equal(new[] { "Radio B" }, PlateauService.receiverService.ListRoverConfig().Select(c => c.Name));
        }
    }
}
