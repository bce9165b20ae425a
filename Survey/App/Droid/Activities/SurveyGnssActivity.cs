/*
 * Measures a point from the live position shown by a PositionReportFragment and returns it with
 * the name and code the user typed. Initialize adds the fragment before the base steps run, so
 * InitConfig can set the fragment's coordinate system, grid flag and single-point offset. The same
 * coordinate system is also given to the position service. Measure takes the fragment's last point
 * once positions are being reported.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Fragments;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems.Lsi;
using Newtonsoft.Json;
using Services.Pcl.Poco;

namespace App.Droid.Activities
{
    /// <summary>
    /// Measures a point with GNSS: the current position, in the active job's coordinate system where it has one, with
    /// the name and code typed, is returned.
    /// </summary>
    [Activity(Label = "SurveyGnssActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SurveyGnssActivity : AtomBaseActivity
    {
        private PositionReportFragment positionReportFragment;
        private EditText name;
        private EditText code;
        private Button measure;
        private SurveyGnssParam param;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.SurveyGnss);
        }

        protected override void Initialize()
        {
            // The fragment is created and placed before base.Initialize, because InitConfig, which
            // the base calls, sets properties on it.
            positionReportFragment = new PositionReportFragment();
            FragmentManager.BeginTransaction().Replace(Resource.Id.surveyGnssPosition, positionReportFragment).Commit();
            base.Initialize();
        }

        protected override void FindViews()
        {
            name = viewList.FindViewById<EditText>(this, Resource.Id.surveyGnssName);
            code = viewList.FindViewById<EditText>(this, Resource.Id.surveyGnssCode);
            measure = viewList.FindViewById<Button>(this, Resource.Id.surveyGnssMeasure);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<SurveyGnssParam>(Intent.GetStringExtra(ConstValue.NavToKey));
        }

        protected override void InitConfig()
        {
            JobPoco job = PlateauService.jobService.GetActiveJob();
            // Grid coordinates are used only when there is an active job whose coordinate system
            // exists. In that case the system and zone names pick the CRS; otherwise the default
            // CRS is used and isGrid is false.
            bool isGrid = job != null && job.CoordSys.IsCoordSysExist();
            ICrs crs = isGrid ? PlateauService.coordSysService.GetCoordSys(job.CoordSys.SystemName, job.CoordSys.ZoneName)
                : PlateauService.coordSysService.DefaultCrs;
            PlateauService.positionService.SetSpatialReference(crs, isGrid);
            positionReportFragment.IsGridCoor = isGrid;
            positionReportFragment.Crs = crs;
            // Without a job, the null-conditional access leaves the offset null.
            positionReportFragment.SinglePointOffset = job?.SinglePointOffset;
        }

        protected override void InitViews()
        {
            measure.Click += Measure_Click;
        }

        private void Measure_Click(object sender, EventArgs e)
        {
            // If the fragment is not reporting positions, the user is alerted and the screen stays
            // open.
            if (!positionReportFragment.IsPosReporting)
            {
                this.AlertOK(Resource.String.no_position);
                return;
            }
            PointPoco point = positionReportFragment.LastPoint;
            // The typed name and code, trimmed, are set on the fragment's last point before it is
            // returned.
            point.Name = name.Text.Trim();
            point.Code = code.Text.Trim();
            Close(param, point);
        }

        protected override void DestroyEvents()
        {
            if (measure != null)
            {
                measure.Click -= Measure_Click;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
