/*
 * Collects a line's name, six coordinates, start station and interval from the form and checks
 * them. On OK it saves the line in the active job and returns the saved NamePoco to the caller.
 * The input checks run before the job is looked up, and the job is needed to choose the dataset
 * the line goes into. A failed save leaves the screen open.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems.Definition;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Utils.Pcl.Methods;

namespace App.Droid.Activities
{
    /// <summary>
    /// Defines a line of the active job by its name, its start and end points (grid north, east, elevation), its
    /// start station and its interval, saves it with the job's lines and returns its NamePoco (its id and name).
    /// </summary>
    [Activity(Label = "DefineLineActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DefineLineActivity : AtomBaseActivity
    {
        private EditText name;
        private DistanceEditText[] coordinates;
        private StationEditText startStation;
        private DistanceEditText interval;
        private Button ok;
        private ActivityNavParam param;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.DefineLine);
        }

        protected override void FindViews()
        {
            name = viewList.FindViewById<EditText>(this, Resource.Id.defineLineName);
            // The order of these ids fixes the indexes used in Ok_Click: 0 to 2 are the start
            // north, east and elevation, and 3 to 5 are the end's.
            coordinates = new[] { Resource.Id.defineLineStartNorth, Resource.Id.defineLineStartEast, Resource.Id.defineLineStartElevation,
                Resource.Id.defineLineEndNorth, Resource.Id.defineLineEndEast, Resource.Id.defineLineEndElevation }
                .Select(id => viewList.FindViewById<DistanceEditText>(this, id)).ToArray();
            startStation = viewList.FindViewById<StationEditText>(this, Resource.Id.defineLineStartStation);
            interval = viewList.FindViewById<DistanceEditText>(this, Resource.Id.defineLineInterval);
            ok = viewList.FindViewById<Button>(this, Resource.Id.defineLineOk);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<ActivityNavParam>(Intent.GetStringExtra(ConstValue.NavToKey));
        }

        protected override void InitConfig()
        {
        }

        protected override void InitViews()
        {
            ok.Click += Ok_Click;
        }

        /// <summary>Every value must be a number, and the interval more than 0, as the stakeout steps by it.</summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            double[] values = coordinates.Select(x => x.DistanceText.DoubleParse()).ToArray();
            double step = interval.DistanceText.DoubleParse();
            // The name must hold a non-space character, and no coordinate and not the station may
            // be NaN. The interval must be greater than 0. Because the test is written as !(step >
            // 0), it also rejects NaN, since NaN > 0 is false; an interval of 0 or -5 fails the
            // same way.
            if (string.IsNullOrWhiteSpace(name.Text) || values.Any(double.IsNaN) || double.IsNaN(startStation.Station) || !(step > 0))
            {
                this.AlertOK(Resource.String.App_Tool_Level_Message_Input_Validate);
                return;
            }
            JobPoco job = PlateauService.jobService.GetActiveJob();
            if (job == null)
            {
                this.AlertOK(Resource.String.no_active_job);
                return;
            }
            // The name is trimmed only after the check, so "  L1 " is saved as "L1".
            LinePoco line = new LinePoco
            {
                Name = name.Text.Trim(),
                StartPosition = new PointPoco { North = values[0], East = values[1], Elevation = values[2] },
                EndPosition = new PointPoco { North = values[3], East = values[4], Elevation = values[5] },
                StartStation = startStation.Station,
                Interval = step
            };
            // The line goes into the dataset that GetDatasetIdBySourceType picks for StakeoutPoint
            // among the job's datasets.
            NamePoco saved = PlateauService.dataService.SaveLine(line,
                PlateauService.dataService.GetDatasetIdBySourceType(FeatureSourceType.StakeoutPoint, job.DataSetList));
            // Only a successful status returns to the caller; otherwise the user is alerted and
            // can try again.
            if (!saved.Status.IsSuccess())
            {
                this.AlertOK(Resource.String.text_save_fail);
                return;
            }
            Close(param, saved);
        }

        protected override void DestroyEvents()
        {
            if (ok != null)
            {
                ok.Click -= Ok_Click;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
