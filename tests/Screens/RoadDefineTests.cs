/*
 * Drives the road definition screen through scripted steps in the hosted Android runner, then
 * composes a fresh host and opens the saved road through IRoadService to check what was stored.
 * Run returns the log lines of a run, and the tests search them for finished, dialog and error
 * entries. Each check reads the first road in the service's list. The tests belong to the
 * AndroidHost collection, so xUnit runs none of them in parallel with other tests of that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using App.Droid.Activities;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Xunit;

namespace Tests.Screens
{
    [Collection("AndroidHost")]
    public class RoadDefineTests : Tests.App.AppHost
    {
        /// <summary>
        /// Start argument with type 0 and no poco, used to begin a new road; the tests use type 1
        /// with a poco to edit a stored road and type 2 to open one in detail.
        /// </summary>
        private const string New = "{\"type\":0}";

        /// <summary>
        /// 100 m east from N 1000 E 2000, then 80 m of arc of radius 200 to the right; 3.5 m at -2 % on the right;
        /// grade points 500, 502 and 501 m at stations 0, 100 and 200, the middle one's radius 3000 cleared on edit.
        /// Saved, the road stakeout finds it; opened again in detail, it cannot be saved.
        /// </summary>
        [Fact]
        public void NewRoadByElementsIsSavedForTheStakeout()
        {
            // Each step is an action (type, tap, pick, button or key) followed by a view id or a
            // text; the type step without a value, after Edit, clears the curve radius box.
            string[] lines = Run(typeof(RoadDefineActivity), New, "type roadDefineName R1", "type roadDefineInterval 20",
                "tap roadDefineHorizontalElements", "type roadDefineHorizontalStartStation 0", "type roadDefineHorizontalStartNorth 1000",
                "type roadDefineHorizontalStartEast 2000", "type roadDefineHorizontalStartAzimuth 90", "tap roadDefineHorizontalItemParameterRow",
                "type roadDefineHorizontalItemLength 100", "tap roadDefineHorizontalAdd", "pick roadDefineHorizontalItemType 1",
                "type roadDefineHorizontalItemLength 80", "pick roadDefineHorizontalItemDirection 1", "type roadDefineHorizontalItemStartRadius 200",
                "tap roadDefineHorizontalAdd", "key Back", "tap roadDefineTransverse",
                "type AppSurveyMobile_Fragment_Define_Transverse_RightWidth 3.5", "type AppSurveyMobile_Fragment_Define_Transverse_Right_Slope -2",
                "tap AppSurveyMobile_Fragment_Define_Transverse_Right_Add", "key Back", "tap roadDefineVertical", "type AppSurveyMobile_Fragment_Define_Vertical_SlopeStation 0",
                "type AppSurveyMobile_Fragment_Define_Vertical_SlopeElevation 500", "tap AppSurveyMobile_Fragment_Define_Vertical_Add",
                "type AppSurveyMobile_Fragment_Define_Vertical_SlopeStation 100", "type AppSurveyMobile_Fragment_Define_Vertical_SlopeElevation 502",
                "type AppSurveyMobile_Fragment_Define_Vertical_CurveRadius 3000", "tap AppSurveyMobile_Fragment_Define_Vertical_Add",
                "type AppSurveyMobile_Fragment_Define_Vertical_SlopeStation 200", "type AppSurveyMobile_Fragment_Define_Vertical_SlopeElevation 501",
                "tap AppSurveyMobile_Fragment_Define_Vertical_Add", "pick AppSurveyMobile_Fragment_Define_Vertical_Step_List 1", "button Edit",
                "type AppSurveyMobile_Fragment_Define_Vertical_CurveRadius", "tap AppSurveyMobile_Fragment_Define_Vertical_Add", "key Back",
                "tap roadDefineCheck", "tap roadDefineCheckSave");
            // The finished line shows that the activity closed after the save.
            Assert.Contains("finished: RoadDefineActivity", lines);

            using (CompositionHost host = Compose())
            {
                IRoadService roads = host.GetExport<IRoadService>();
                RoadPoco road = roads.Open(roads.List()[0]);
                // The end station of 180 is the 100 m line plus the 80 m arc, and the interval is
                // the typed 20.
                Assert.Equal(new[] { 0, 180, 20.0 }, new[] { road.startRoadStation, road.endRoadStation, road.intervalDistance });
                Assert.Equal(RoadHorizontalDefineMethod.Element, road.RoadInfo.horizontalDefineMethod);
                // Direction pick 1 on the arc is stored as Right.
                Assert.Equal(RoadItemDirection.Right, road.RoadInfo.listHorizontalItems[1].direction);
                // The typed -2 % is stored as the fraction -0.02.
                Assert.Equal(-0.02, road.RoadInfo.listRightTranverseItems[0].slope, 12);
                // The middle grade point's radius, cleared on edit, is none: 501 m halfway up the first grade.
                Assert.Equal(501, roads.CalcRoadStationCentralPillar(road, 50)[2], 6);
            }

            // Opened with type 2, the save view is hidden or disabled, so the run logs an error
            // instead of finishing.
            lines = Run(typeof(RoadDefineActivity), "{\"type\":2,\"poco\":{\"Name\":\"R1\"}}", "tap roadDefineCheck", "tap roadDefineCheckSave");
            Assert.Contains("error: The view roadDefineCheckSave is hidden or disabled", lines);
        }

        /// <summary>
        /// A stored road with no horizontal list keeps the elements added on edit: a clothoid from straight to
        /// radius 300, its end radius typed after the type was picked again with the end's max box ticked before.
        /// </summary>
        [Fact]
        public void ElementsAddedToAStoredRoadWithNoListAreSaved()
        {
            using (CompositionHost host = Compose())
            {
                // R3 is stored with empty vertical and transverse lists but with no horizontal
                // list at all, which is the case under test.
                host.GetExport<IRoadService>().Save(new RoadPoco { Name = "R3", intervalDistance = 10, RoadInfo = new Road { listVerticalItems = new List<RoadVerticalDefineItem>(),
                    listLeftTranverseItems = new List<RoadTranverseDefineItem>(), listRightTranverseItems = new List<RoadTranverseDefineItem>() } });
            }
            // The end max box is ticked first, then the type is picked as 1 and again as 2 before
            // the start max box is ticked and the end radius typed; the saved item must still hold
            // that 300.
            string[] lines = Run(typeof(RoadDefineActivity), "{\"type\":1,\"poco\":{\"Name\":\"R3\"}}", "tap roadDefineHorizontalElements",
                "type roadDefineHorizontalStartStation 0", "type roadDefineHorizontalStartNorth 0", "type roadDefineHorizontalStartEast 0",
                "type roadDefineHorizontalStartAzimuth 90", "tap roadDefineHorizontalItemParameterRow", "pick roadDefineHorizontalItemType 2",
                "pick roadDefineHorizontalItemDirection 1", "tap roadDefineHorizontalItemsEndRadiusMax", "pick roadDefineHorizontalItemType 1",
                "pick roadDefineHorizontalItemType 2", "type roadDefineHorizontalItemLength 50", "tap roadDefineHorizontalItemsStartRadiusMax",
                "type roadDefineHorizontalItemEndRadius 300", "tap roadDefineHorizontalAdd", "key Back", "tap roadDefineCheck", "tap roadDefineCheckSave");
            Assert.Contains("finished: RoadDefineActivity", lines);

            using (CompositionHost host = Compose())
            {
                IRoadService roads = host.GetExport<IRoadService>();
                // Exactly one horizontal item is stored.
                RoadHorizontalDefineItem item = Assert.Single(roads.Open(roads.List()[0]).RoadInfo.listHorizontalItems);
                Assert.Equal(new[] { 50, 300.0 }, new[] { item.length, item.endRadius });
            }
        }

        /// <summary>
        /// Saved only with two points or more; a road of two points runs from the first to the second (here east).
        /// </summary>
        [Fact]
        public void RoadByIntersectionPointsNeedsTwoPoints()
        {
            // The first save, with a single point, raises the dialog; OK and Back lead back to add
            // the second point at E 100, and the next save goes through.
            string[] lines = Run(typeof(RoadDefineActivity), New, "type roadDefineName R2", "type roadDefineInterval 10",
                "tap roadDefineHorizontalIntersection", "type roadDefineHorizontalHPINorth 0", "type roadDefineHorizontalHPIEast 0",
                "tap roadDefineHorizontalAdd", "key Back", "tap roadDefineCheck", "tap roadDefineCheckSave", "button OK", "key Back",
                "tap roadDefineHorizontalIntersection", "type roadDefineHorizontalHPINorth 0", "type roadDefineHorizontalHPIEast 100",
                "tap roadDefineHorizontalAdd", "key Back", "tap roadDefineCheck", "tap roadDefineCheckSave");
            Assert.Contains("dialog: At least two intersection points are needed [OK]", lines);
            Assert.Contains("finished: RoadDefineActivity", lines);

            using (CompositionHost host = Compose())
            {
                IRoadService roads = host.GetExport<IRoadService>();
                RoadPoco road = roads.Open(roads.List()[0]);
                // The end station of 100 is the distance from (0, 0) to (0, 100).
                Assert.Equal(100, road.endRoadStation, 6);
                double[] centre = roads.CalcRoadStationCentralPillar(road, 50);
                // Station 50 lies halfway, at north 0 and east 50; rounding to six places removes
                // floating error before the arrays are compared.
                Assert.Equal(new[] { 0, 50.0 }, new[] { Math.Round(centre[0], 6), Math.Round(centre[1], 6) });
            }
        }
    }
}
