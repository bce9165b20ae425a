/*
 * Lists the active job's points and closes with the tapped one. Each row shows the name and code
 * over the north, east and elevation to three decimals. InitFields binds the adapter to an empty
 * row list; InitConfig loads the points asynchronously, fills the rows and then notifies the
 * adapter. The points and the rows are kept in the same order, and the tap handler depends on
 * that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.Adapters;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace App.Droid.Activities
{
    /// <summary>
    /// The points of the active job, to pick one. From a stakeout (ViewFromStakeout) it lists the targets that the
    /// stakeout screens page through, the points that no stakeout stored, and returns the picked one's index among
    /// them; otherwise (ViewAndSelect) it lists all the job's points and returns the picked point.
    /// </summary>
    [Activity(Label = "DataPointsActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DataPointsActivity : AtomBaseActivity
    {
        private ListView pointsList;
        private ViewPointsParam param;
        private List<PointPoco> points;
        private List<List<string>> rows;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.DataPoints);
        }

        protected override void FindViews()
        {
            pointsList = viewList.FindViewById<ListView>(this, Resource.Id.dataPointsList);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<ViewPointsParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            rows = new List<List<string>>();
            // The adapter keeps this row list, so rows added later in InitConfig appear once
            // NotifyDataSetChanged is called.
            pointsList.Adapter = new ListViewAdapter(this, Resource.Layout.common_lvitem_dimension_nametime, rows);
        }

        protected override async void InitConfig()
        {
            try
            {
                JobPoco job = PlateauService.jobService.GetActiveJob();
                if (job == null)
                {
                    this.AlertOK(Resource.String.no_active_job);
                    return;
                }
                // From a stakeout, every source type except Stakeout is requested; otherwise all
                // source types are.
                FeatureSourceType sources = param.viewPointsType == ViewPointsType.ViewFromStakeout
                    ? AtomTypeParseMethods.GetAllSourceTypeExcept(FeatureSourceType.Stakeout) : FeatureSourceType.All;
                // Points are requested in the default coordinate system, with any feature flag and
                // any solution type.
                points = await PlateauService.dataService.ListPointsOfJobAsync(job, PlateauService.coordSysService.DefaultCrs,
                    FeatureFlag.ANY, sources, 0, int.MaxValue, SolutionType.ALL);
                foreach (PointPoco point in points)
                {
                    // Example: a point P1 with code CP at north 100.5, east 20, elevation 3.25
                    // shows "P1 CP" over "N 100.500 E 20.000 H 3.250". The invariant culture keeps
                    // the dot as decimal separator.
                    rows.Add(new List<string> { point.Name + " " + point.Code, string.Format(CultureInfo.InvariantCulture,
                        "N {0:0.000} E {1:0.000} H {2:0.000}", point.North, point.East, point.Elevation) });
                }
                ((ListViewAdapter)pointsList.Adapter).NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        protected override void InitViews()
        {
            pointsList.ItemClick += PointsList_ItemClick;
        }

        private void PointsList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row position is the point's index in points, because the rows were added in the
            // same order. From a stakeout that index itself is returned, boxed as object so both
            // branches share one type; otherwise the PointPoco is returned.
            Close(param, param.viewPointsType == ViewPointsType.ViewFromStakeout ? (object)e.Position : points[e.Position]);
        }

        protected override void DestroyEvents()
        {
            if (pointsList != null)
            {
                pointsList.ItemClick -= PointsList_ItemClick;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
