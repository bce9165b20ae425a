/*
 * Runs an optical line stakeout. The user picks or defines a line, chooses a station, a signed
 * offset and a design elevation, then triggers a total-station measurement and reads how far the
 * observed point lies from the target. InitConfig loads the active job, the survey settings, the
 * coordinate system and the last staked line. LoadLine and LoadLineStation turn the station into
 * target coordinates. Start validates the fields, CorrectLineStationAndOffset applies the offset,
 * and Measure, MeasureSuccess and StartStakeout fill the differences and switch to staking mode.
 * End returns to selection mode, optionally saves, and steps the station. The fields linePoco,
 * linePocoVertical, targetPoint, observedPoint and stationSetup are shared across these steps, and
 * the visibility of stakeoutNavigation serves as the mode flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using App.Droid.CustomViews;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Utils.Pcl.Methods;

namespace App.Droid.Activities
{
    /// <summary>
    /// Fixed to portrait. Because keyboard, orientation, locale, screen size and layout direction
    /// changes are declared as handled, Android does not recreate the activity on them, so the
    /// line, the target and the staking mode survive those changes.
    /// </summary>
    [Activity(Label = "LineStakeoutOpticalActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.Locale | ConfigChanges.ScreenSize | ConfigChanges.LayoutDirection))]
    public class LineStakeoutOpticalActivity : AtomBaseActivity
    {
        #region Views
        private StakeoutNavigationOptical stakeoutNavigation;

        private TableRow lineNameRow;
        private TextView lineName;

        private StationEditText station;
        private TextView offsetText;
        private DistanceEditText offset;

        private TableRow designElevationRow;
        private DistanceEditText designElevation;


        private ImageButton select;
        private ImageButton define;

        private ImageButton stationLeft;
        private ImageButton stationRight;

        private TableRow northRow;
        private DistanceTextView north;
        private TableRow eastRow;
        private DistanceTextView east;

        private TableRow toleranceRow;
        private Base.Droid.CustomViews.RangeEditText tolerance;

        private StationTextView toCurrentStation;

        private TextView toLineOffsetText;
        private DistanceTextView toLineOffset;

        private TextView toVerticalLineOffsetText;
        private DistanceTextView toVerticalLineOffset;

        private TableRow toCurrentStationRow;
        private TableRow toLineOffsetRow;
        private TableRow toVerticalLineOffsetRow;

        private TableRow haExpectedRow;
        private AngleTextView haExpected;
        private TableRow haOffsetRow;
        private AngleTextView haOffset;

        private TableRow leftRightRow;
        private TextView leftRightText;
        private DistanceTextView leftRight;
        private TableRow forwardBackwardRow;
        private TextView forwardBackwardText;
        private DistanceTextView forwardBackward;
        private TableRow downUpRow;
        private TextView downUpText;
        private DistanceTextView downUp;

        private Button start;
        private Button end;
        private Button endAndSave;
        #endregion

        #region Fields
        /// <summary>
        /// The active job, reloaded in InitConfig and on every OnResume; SaveJob writes the last
        /// line id and tolerance into it.
        /// </summary>
        JobPoco jobPoco;
        /// <summary>
        /// The occupied station and backsight of the active job. StartStakeout, the expected-HA
        /// calculation and DoSavePoint all read it, so it must be set before a measurement is used.
        /// </summary>
        private OpticalStation stationSetup = null;
        /// <summary>
        /// Set by StartStakeout from each accepted measurement; ShowMap centres on it and
        /// EndStakeout saves it.
        /// </summary>
        private PointPoco observedPoint;
        /// <summary>
        /// Replaced by LoadLineStation with a point holding only north and east; StartStakeout then
        /// overwrites north, east and elevation from the input fields.
        /// </summary>
        private PointPoco targetPoint;

        /// <summary>
        /// True only when the job has a coordinate system; then crs comes from that system instead
        /// of the default one.
        /// </summary>
        private bool isGridCoor;

        /// <summary>
        /// The line being staked, with StartStation, Length, Interval and Azimuth used for
        /// station-to-coordinate conversion.
        /// </summary>
        private LinePoco linePoco;
        /// <summary>
        /// Reference segment through the current station point, rebuilt by
        /// CorrectLineStationAndOffset; StartStakeout measures the signed cut/fill distance against
        /// it.
        /// </summary>
        private LinePoco linePocoVertical;
        private ProgressDialog progress;
        private ProgressDialog progressMeasuring;
        private Brimeto.Ems.Lsi.ICrs crs;
        OpticalSurveySettings opticalSurveySettings;
        /// <summary>
        /// Current instrument face, flipped by ChangeFace and passed to the face-order measuring
        /// logic.
        /// </summary>
        FaceType faceType;
        /// <summary>
        /// Passed by reference to MeasureWithFace, so a value it assigns persists across successive
        /// measurement calls.
        /// </summary>
        PointPoco f1Point;
        private FeatureSourceType filterSource = FeatureSourceType.All;
        #endregion

        #region SetContentView
        /// <summary>
        /// Installs the settings and map actions in the custom action bar before inflating the
        /// stakeout layout.
        /// </summary>
        protected override void SetContentView()
        {
            if (ActionBar != null)
            {
                actions = new List<CustomViewAction>()
                {
                    new CustomViewAction(Resource.Id.ic_action_settings,ShowSetting),
                    new CustomViewAction(Resource.Id.ic_action_maps,ShowMap)
                };
                actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar, Resource.Layout.action_bar, actions);
            }
            SetContentView(Resource.Layout.LineStakeoutOpticalActivity);
        }
        #endregion

        #region OnResume
        protected override void OnResume()
        {
            base.OnResume();
            // Title and active job are refreshed every time the activity returns to the
            // foreground, for example after the settings, select or define screens.
            if (ActionBar != null)
                AtomActionBarMethods.SetTitle(this.ActionBar, Resources.GetString(Resource.String.endpoint_stakeout), PlateauService.jobService.ActiveJob);
            jobPoco = PlateauService.jobService.GetActiveJob();
        }
        #endregion

        #region DestroyEvents
        /// <summary>
        /// Detaches exactly the handlers attached in InitViews. The null checks cover the case
        /// where FindViews never assigned a view.
        /// </summary>
        protected override void DestroyEvents()
        {
            if (select != null)
                select.Click -= Select_Click;
            if (define != null)
                define.Click -= define_Click;
            if (stationLeft != null)
                stationLeft.Click -= stakeoutLineStationLeft_Click;
            if (stationRight != null)
                stationRight.Click -= stakeoutLineStationRight_Click;
            if (start != null)
                start.Click -= stakeoutStart_Click;
            if (end != null)
                end.Click -= stakeoutEnd_Click;
            if (endAndSave != null)
                endAndSave.Click -= stakeoutEndAndSave_Click;
        }

        /// <summary>
        /// Dismissing both dialogs here keeps a still-showing spinner from outliving the activity
        /// window.
        /// </summary>
        protected override void DestroyObjects()
        {
            if (progress != null)
                progress.Dismiss();
            if (progressMeasuring != null)
                progressMeasuring.Dismiss();
        }
        #endregion

        #region FindViews
        /// <summary>
        /// Resolves every view and puts the screen into selection mode. In that mode only the start
        /// button and the input rows show, and all navigation and difference rows are hidden.
        /// </summary>
        protected override void FindViews()
        {
            stakeoutNavigation = BaseViewMethods.FindViewById<StakeoutNavigationOptical>(viewList, this, Resource.Id.stakeout_navigation);

            lineNameRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.lineName_row);
            lineName = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.lineName);

            station = BaseViewMethods.FindViewById<StationEditText>(viewList, this, Resource.Id.station);
            stationLeft = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.stationLeft);
            stationRight = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.stationRight);

            offset = BaseViewMethods.FindViewById<DistanceEditText>(viewList, this, Resource.Id.offset);
            offsetText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.offsetText);
            // The offset label gets a second line telling the user the offset is signed.
            offsetText.Text = GetString(Resource.String.stake_offset_label) + "\n(" + GetString(Resource.String.positive_negative) + ")";

            designElevationRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.designElevationRow);
            designElevation = BaseViewMethods.FindViewById<DistanceEditText>(viewList, this, Resource.Id.designElevation);

            select = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.select);
            define = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.define);

            northRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.northRow);
            north = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.north);
            eastRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.eastRow);
            east = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.east);
            toleranceRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toleranceRow);
            tolerance = BaseViewMethods.FindViewById<Base.Droid.CustomViews.RangeEditText>(viewList, this, Resource.Id.tolerance);
            // Default tolerance, later divided by 100 before comparing with a distance: "3" gives
            // 0.03. InitConfig may replace it with the job's saved value.
            tolerance.RangeText = "3";

            toCurrentStationRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toCurrentStationRow);
            toLineOffsetRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toLineOffsetRow);
            toCurrentStation = BaseViewMethods.FindViewById<StationTextView>(viewList, this, Resource.Id.toCurrentStation);
            toLineOffsetText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.toLineOffsetText);
            toLineOffset = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.toLineOffset);

            toVerticalLineOffsetRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toVerticalLineOffsetRow);
            toVerticalLineOffsetText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.toVerticalLineOffsetText);
            toVerticalLineOffset = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.toVerticalLineOffset);

            haExpectedRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.haExpectedRow);
            haExpected = BaseViewMethods.FindViewById<AngleTextView>(viewList, this, Resource.Id.haExpected);
            haOffsetRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.haOffsetRow);
            haOffset = BaseViewMethods.FindViewById<AngleTextView>(viewList, this, Resource.Id.haOffset);

            leftRightRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.leftRightRow);
            leftRightText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.leftRightText);
            leftRight = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.leftRight);
            forwardBackwardRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.forwardBackwardRow);
            forwardBackwardText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.forwardBackwardText);
            forwardBackward = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.forwardBackward);
            downUpRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.downUpRow);
            downUpText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.downUpText);
            downUp = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.downUp);

            start = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutStart);
            end = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutEnd);
            endAndSave = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutEndAndSave);

            // This initial state matches what EndStakeout produces through
            // SetStakeoutDirectionVisible(false) and SetStakeoutOperVissible(true).
            haExpectedRow.Visibility = ViewStates.Gone;
            haOffsetRow.Visibility = ViewStates.Gone;
            leftRightRow.Visibility = ViewStates.Gone;
            forwardBackwardRow.Visibility = ViewStates.Gone;
            downUpRow.Visibility = ViewStates.Gone;

            stakeoutNavigation.Visibility = ViewStates.Gone;

            toCurrentStationRow.Visibility = ViewStates.Gone;
            toLineOffsetRow.Visibility = ViewStates.Gone;
            toVerticalLineOffsetRow.Visibility = ViewStates.Gone;

            start.Visibility = ViewStates.Visible;
            end.Visibility = ViewStates.Gone;
            endAndSave.Visibility = ViewStates.Gone;
        }
        #endregion

        #region InitFields
        protected override void InitFields()
        {
            // Plain loading spinner; InitConfig dismisses it if configuration throws.
            progress = AppBaseMethods.GetProgress(this, Resource.String.loading, true, ProgressDialogStyle.Spinner, false, null, false);
            // The measuring spinner's cancel callback asks the instrument to cancel. The toast
            // appears only when that call ran to completion with a successful result, and it runs
            // on the UI context so the toast is shown from the UI thread.
            progressMeasuring = AppBaseMethods.GetProgress(this, Resource.String.observing, true, ProgressDialogStyle.Spinner, false, () =>
            {
                PlateauService.totalStationService.CancelMeasureAsync().ContinueWith(x =>
                {
                    if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion && x.Result.IsSuccess())
                    {
                        BasePopupMethods.ToastShow(this, Resource.String.setup_obs_cancelled, ToastLength.Short);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }, false);
            // Gives linePoco a non-null value with an empty Points list until LoadLine replaces it
            // with a stored line.
            linePoco = new LinePoco();
            linePoco.Points = new List<PointPoco>();
            linePocoVertical = new LinePoco();
        }

        /// <summary>
        /// Colours the three direction distances, used to show green when the observed point is
        /// within tolerance and black otherwise.
        /// </summary>
        private void SetStakeoutDirectionColor(Android.Graphics.Color color)
        {
            leftRight.SetTextColor(color);
            forwardBackward.SetTextColor(color);
            downUp.SetTextColor(color);
        }
        #endregion

        #region InitConfigs
        /// <summary>
        /// Order matters here. The crs must be chosen before LoadLine, which converts the stored
        /// line with it. UpdateStakeoutView must run before LoadLine, or it would blank the north
        /// and east that LoadLine just filled. Any exception is logged and the loading spinner is
        /// closed.
        /// </summary>
        protected override void InitConfig()
        {
            try
            {
                // All feature sources except ExternalCogoPt, which is the source type DoSavePoint
                // assigns to stakeout points.
                filterSource = FeatureSourceTypeExt.Remove(FeatureSourceType.All, FeatureSourceType.ExternalCogoPt);
                opticalSurveySettings = PlateauService.surveyService.GetOpticalSurveySettings();
                // The navigation view is drawn from the station's perspective only when the
                // settings say so.
                stakeoutNavigation.IsStationPerspective = opticalSurveySettings.StakeoutPerspective == OpticalStakeoutPerspective.StationPerspective;

                jobPoco = PlateauService.jobService.GetActiveJob();
                if (jobPoco != null)
                {
                    stationSetup = PlateauService.jobService.GetStationSetup(jobPoco);

                    isGridCoor = AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys);
                    if (isGridCoor)
                    {
                        crs = PlateauService.coordSysService.GetCoordSys(jobPoco.CoordSys.SystemName, jobPoco.CoordSys.ZoneName);
                        if (crs.HorizAdjustment != HorizontalAdjustment.None)
                        {
                            // A coordinate system with a horizontal adjustment rotates the
                            // navigation drawing by that rotation, converted to degrees.
                            stakeoutNavigation.RotateAngle = crs.HorizAdjustment.Rotation.Value.ToDegree();
                        }
                    }
                    else
                    {
                        crs = PlateauService.coordSysService.DefaultCrs;
                    }
                    UpdateStakeoutView();

                    // -1 marks a job with no line staked yet; otherwise the previous line and its
                    // start station are reloaded.
                    if (jobPoco.LastLineStakeoutId != -1)
                    {
                        LoadLine(jobPoco.LastLineStakeoutId);
                    }
                    // A blank saved tolerance keeps the default "3" set in FindViews.
                    if (!string.IsNullOrWhiteSpace(jobPoco.LastTolerenceStakeout))
                    {
                        tolerance.RangeText = jobPoco.LastTolerenceStakeout;
                    }
                }
                else
                {
                    BasePopupMethods.AlertOK(this, Resource.String.no_active_job);
                }
            }
            catch (Exception ex)
            {
                if (progress.IsShowing)
                    progress.Dismiss();
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the target inputs in selection mode and hides them while staking. The station and
        /// offset fields are not hidden here; SetStakeoutEnable disables them instead.
        /// </summary>
        private void SetStakeoutTargetVisible(bool visible)
        {
            lineNameRow.Visibility = visible.GetVisblility();

            stationLeft.Visibility = visible.GetVisblility();
            stationRight.Visibility = visible.GetVisblility();

            designElevationRow.Visibility = visible.GetVisblility();

            northRow.Visibility = visible.GetVisblility();
            eastRow.Visibility = visible.GetVisblility();
            toleranceRow.Visibility = visible.GetVisblility();
        }

        /// <summary>
        /// The start button stays visible in both modes, labelled measure_stake in selection mode
        /// and remeasure while staking. The end and end-and-save buttons appear only while staking.
        /// </summary>
        private void SetStakeoutOperVissible(bool visible)
        {
            if(visible)
            {
                start.Text = this.Resources.GetString(Resource.String.measure_stake);
            }
            else
            {
                start.Text = this.Resources.GetString(Resource.String.remeasure);
            }
            end.Visibility = (!visible).GetVisblility();
            endAndSave.Visibility = (!visible).GetVisblility();
        }

        /// <summary>
        /// Toggles every difference row together with stakeoutNavigation. The key and Home handlers
        /// test stakeoutNavigation's visibility to tell whether staking is active.
        /// </summary>
        private void SetStakeoutDirectionVisible(bool visible)
        {
            haExpectedRow.Visibility = visible.GetVisblility();
            haOffsetRow.Visibility = visible.GetVisblility();

            forwardBackwardRow.Visibility = visible.GetVisblility();
            leftRightRow.Visibility = visible.GetVisblility();
            downUpRow.Visibility = visible.GetVisblility();

            toCurrentStationRow.Visibility = visible.GetVisblility();
            toLineOffsetRow.Visibility = visible.GetVisblility();
            toVerticalLineOffsetRow.Visibility = visible.GetVisblility();
            stakeoutNavigation.Visibility = visible.GetVisblility();
        }

        /// <summary>
        /// Locks station and offset while staking, so the target cannot change under a running
        /// stakeout.
        /// </summary>
        private void SetStakeoutEnable(bool enable)
        {
            station.Enabled = enable;
            offset.Enabled = enable;
        }
        #endregion

        #region InitViews
        protected override void InitViews()
        {
            select.Click += Select_Click;
            define.Click += define_Click;
            stationLeft.Click += stakeoutLineStationLeft_Click;
            stationRight.Click += stakeoutLineStationRight_Click;
            start.Click += stakeoutStart_Click;
            end.Click += stakeoutEnd_Click;
            endAndSave.Click += stakeoutEndAndSave_Click;
        }

        #region Select
        /// <summary>
        /// Opens the line list in view-and-select mode. The chosen line comes back through
        /// OnActivityResult under stakeout_optical_line_select.
        /// </summary>
        private void Select_Click(object sender, EventArgs e)
        {
            AtomNavMethods.StartDataLinesActivity(this, new ViewLinesParam()
            {
                typeActivity = this.GetType(),
                viewLinesType = ViewLinesType.ViewAndSelect,
                jobPoco = jobPoco
            }, AtomRequestCode.stakeout_optical_line_select);
        }
        #endregion

        #region Station Left/Right
        /// <summary>
        /// Steps the station field up, then recomputes the target north and east for the new
        /// station.
        /// </summary>
        private void stakeoutLineStationRight_Click(object sender, EventArgs e)
        {
            station.Add();
            LoadLineStation();
        }

        /// <summary>
        /// Steps the station field down; LoadLineStation does no range check, so the station can
        /// move before the line start or past its end.
        /// </summary>
        private void stakeoutLineStationLeft_Click(object sender, EventArgs e)
        {
            station.Sub();
            LoadLineStation();
        }
        #endregion

        #region Define
        /// <summary>
        /// Opens the line definition screen. The new line's id returns through OnActivityResult
        /// under stakeout_optical_line_define and is loaded like a selected line.
        /// </summary>
        private void define_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(DefineLineActivity));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(new ActivityNavParam()
            {
                typeActivity = this.GetType(),
            }));
            StartActivityForResult(intent, AtomRequestCode.stakeout_optical_line_define);
        }

        /// <summary>
        /// Blanks the target coordinates; stakeoutStart_Click refuses to measure until they are
        /// filled again.
        /// </summary>
        private void ClearStakeoutPointInfo()
        {
            north.DistanceText = string.Empty;
            east.DistanceText = string.Empty;
        }

        /// <summary>
        /// Opens point definition with the stakeout_optical_point_define request code.
        /// </summary>
        private void stakeoutPointNew_Click(object sender, EventArgs e)
        {
            AtomNavMethods.StartDefinePointActivity(this, new DefineParam()
            {
                typeActivity = this.GetType(),
            }, AtomRequestCode.stakeout_optical_point_define);
        }
        #endregion

        #region Start
        /// <summary>
        /// Validates in a fixed order, and each failure shows its own alert and stops. The checks
        /// are station, then north/east/design elevation, then tolerance, then the offset
        /// correction. CorrectLineStationAndOffset can rewrite north and east before Measure reads
        /// them indirectly through StartStakeout.
        /// </summary>
        private void stakeoutStart_Click(object sender, EventArgs e)
        {
            try
            {
                this.HideKeyboard(this.CurrentFocus);
                if (double.IsNaN(station.Station))
                {
                    BasePopupMethods.AlertOK(this, Resource.String.invalid_station);
                    return;
                }

                // The emptiness/NaN checks run on the field text, so a field cleared by
                // ClearStakeoutPointInfo blocks measuring.
                if (north.DistanceText.IsNullWhiteSpaceOrNaN() || east.DistanceText.IsNullWhiteSpaceOrNaN() || designElevation.DistanceText.IsNullWhiteSpaceOrNaN())
                {
                    BasePopupMethods.AlertOK(this, Resource.String.invalid_local);
                    return;
                }

                if (tolerance.RangeText.IsNullWhiteSpaceOrNaN())
                {
                    BasePopupMethods.AlertOK(this, Resource.String.invalid_tolerance);
                    return;
                }

                // Applies the station and offset to the coordinate fields and rebuilds
                // linePocoVertical; false means it already alerted.
                if (!CorrectLineStationAndOffset())
                    return;

                Measure();
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Requests a horizontal angle, vertical angle and distance observation. The continuation
        /// runs on the UI context, closes the spinner, and treats a faulted or cancelled task or a
        /// null result as a failed observation.
        /// </summary>
        private void Measure()
        {
            PlateauService.totalStationService.MeasureAsync(new OpticalMeasureParam() {  MeasurementType = MeasurementType.Hz_VA_Distance}).ContinueWith(x =>
            {
                progressMeasuring.Dismiss();
                if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion)
                {
                    if (x.Result != null)
                    {
                        MeasureSuccess(x.Result);
                    }
                    else
                    {
                        BasePopupMethods.AlertOK(this, Resource.String.setup_obs_failed);
                    }
                }
                else
                {
                    BasePopupMethods.AlertOK(this, Resource.String.setup_obs_failed);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
            progressMeasuring.Show();
        }

        /// <summary>
        /// Takes prism constant and target height from the current target, plus face order, current
        /// face and station setup. It hands the observation to MeasureWithFace with Measure,
        /// StartStakeout and ChangeFace as callbacks, so that call can re-measure, flip faceType or
        /// finish the stakeout.
        /// </summary>
        void MeasureSuccess(PointPoco position)
        {
            var target = PlateauService.targetService.GetTarget();

            AtomPositionMethods.MeasureWithFace(this, position, MeasurementType.Hz_VA_Distance,
                Measure, StartStakeout, opticalSurveySettings.FaceOrder, faceType, ChangeFace, ref f1Point, target.PrismConstant, target.TargetHight,
                   stationSetup, false);
        }

        /// <summary>
        /// Toggles between the two faces; any value other than F1 becomes F1.
        /// </summary>
        private void ChangeFace()
        {
            if (faceType == FaceType.F1)
            {
                faceType = FaceType.F2;
            }
            else
            {
                faceType = FaceType.F1;
            }
        }
        #endregion

        #region StartStakeout
        /// <summary>
        /// Turns one accepted observation into all stakeout readouts and switches the screen to
        /// staking mode. Requires a loaded line, since targetPoint is created only by
        /// LoadLineStation.
        /// </summary>
        private void StartStakeout(PointPoco position)
        {
            observedPoint = position;

            // The target is whatever the fields hold now: north and east after the offset
            // correction, and elevation from the design elevation field.
            targetPoint.North = north.DistanceText.DoubleParse();
            targetPoint.East = east.DistanceText.DoubleParse();
            targetPoint.Elevation = designElevation.DistanceText.DoubleParse();

            stakeoutNavigation.CurrentPoint = observedPoint;
            stakeoutNavigation.TargetPoint = targetPoint;
            // The navigation view needs the instrument station and the line ends to draw the line
            // and the sight.
            stakeoutNavigation.StationPoint = stationSetup.station;

            stakeoutNavigation.StartPoint = linePoco.StartPosition;
            stakeoutNavigation.EndPoint = linePoco.EndPosition;
            stakeoutNavigation.SetNavigation();

            // From here stakeoutNavigation is visible, which makes Back, Home and the volume keys
            // act on the running stakeout.
            SetStakeoutTargetVisible(false);
            SetStakeoutOperVissible(false);
            SetStakeoutDirectionVisible(true);
            SetStakeoutEnable(false);

            // Station of the observed point along the line, shown as plain invariant text.
            var realTimeStation = PlateauService.stakeoutService.GetRealtimeStation(linePoco, stakeoutNavigation.CurrentPoint);
            toCurrentStation.DistanceText = realTimeStation.ToString(CultureInfo.InvariantCulture);

            // A negative distance from the line is labelled Right, zero or positive Left; only the
            // magnitude is displayed.
            double rightLeft = PlateauService.stakeoutService.GetShortestDistanceToLine(linePoco, stakeoutNavigation.CurrentPoint);
            if (rightLeft < 0)
            {
                toLineOffsetText.SetText(Resource.String.Right);
            }
            else
            {
                toLineOffsetText.SetText(Resource.String.Left);
            }
            toLineOffset.DistanceText = Math.Abs(rightLeft).ToString(CultureInfo.InvariantCulture);

            // Signed distance of the observed point from the segment through the station point. A
            // negative value reads Cut, zero or positive Fill.
            var lineVertical = PlateauService.stakeoutService.GetShortestDistanceToLine(linePocoVertical, stakeoutNavigation.CurrentPoint);
            if (lineVertical < 0)
            {
                toVerticalLineOffsetText.SetText(Resource.String.Cut);
            }
            else
            {
                toVerticalLineOffsetText.SetText(Resource.String.Fill);
            }
            toVerticalLineOffset.DistanceText = Math.Abs(lineVertical).ToString(CultureInfo.InvariantCulture);

            // The sight line runs from the instrument station to the observed point. A second line
            // starts at the observed point and ends at the point CalcLineCustomizedOffset gives
            // for distance 100 along the sight azimuth. The target's signed distance to the first
            // gives left/right, and to the second forward/backward.
            LinePoco linePocoUnlimitedStart = new LinePoco();
            linePocoUnlimitedStart.StartPosition = stationSetup.station;
            linePocoUnlimitedStart.EndPosition = observedPoint;
            var point = PlateauService.cogoService.CalcLineCustomizedOffset(new double[] { observedPoint.East, observedPoint.North }, (Degree)PlateauService.cogoService.CalcAzimuthByTwoPoints(linePocoUnlimitedStart.StartPosition, linePocoUnlimitedStart.EndPosition), 100);
            var verticalAdjustedPoint = new PointPoco()
            {
                East = point[0],
                North = point[1]
            };
            LinePoco linePocoVerticalAdjusted = new LinePoco();
            linePocoVerticalAdjusted.StartPosition = observedPoint;
            linePocoVerticalAdjusted.EndPosition = verticalAdjustedPoint;

            var verticalLRDistance = PlateauService.stakeoutService.GetShortestDistanceToLine(linePocoUnlimitedStart, targetPoint);
            // Here a positive distance reads Right, while for the line offset above a negative one
            // does. Each mapping belongs to its own reference line, so keep them independent.
            if (verticalLRDistance > 0)
            {
                leftRightText.SetText(Resource.String.Right);
            }
            else
            {
                leftRightText.SetText(Resource.String.Left);
            }
            leftRight.DistanceText = Math.Abs(verticalLRDistance).ToString(CultureInfo.InvariantCulture);
            // The navigation view receives only magnitudes; direction is carried by the text
            // labels.
            stakeoutNavigation.LeftRight = Math.Abs(verticalLRDistance);

            var verticalFBDistance = PlateauService.stakeoutService.GetShortestDistanceToLine(linePocoVerticalAdjusted, targetPoint);
            if (verticalFBDistance > 0)
            {
                forwardBackwardText.SetText(Resource.String.forward);
            }
            else
            {
                forwardBackwardText.SetText(Resource.String.backward);
            }
            forwardBackward.DistanceText = Math.Abs(verticalFBDistance).ToString(CultureInfo.InvariantCulture);
            stakeoutNavigation.ForwardBackward = Math.Abs(verticalFBDistance);

            // Observed minus design: an observed 12.50 against a design 12.20 gives 0.30 labelled
            // Down. Zero or negative is labelled Up.
            var heightDistance = observedPoint.Elevation - targetPoint.Elevation;
            if (heightDistance > 0)
            {
                downUpText.SetText(Resource.String.Down);
            }
            else
            {
                downUpText.SetText(Resource.String.Up);
            }
            downUp.DistanceText = Math.Abs(heightDistance).ToString(CultureInfo.InvariantCulture);

            // Expected horizontal angle to the target comes from the azimuth station-to-target,
            // the backsight azimuth and the measured backsight HA. haOffset is expected minus
            // observed, with no wrapping applied here.
            var expectedHA = PlateauService.opticalAlgorithService.CalcForesightHAByBacksight(PlateauService.cogoService.CalcAzimuthByTwoPoints(stationSetup.station, targetPoint),
                stationSetup.BacksightAzimuth, stationSetup.Backsight.BacksightPointMeasured.HA);
            haExpected.AngleText = expectedHA.ToString(CultureInfo.InvariantCulture);
            haOffset.AngleText = (expectedHA - observedPoint.HA).ToString(CultureInfo.InvariantCulture);
            // Tolerance text is divided by 100 before comparing. With "3" the limit is 0.03, so a
            // horizontal miss of 0.02 turns the readouts green and 0.05 leaves them black.
            // EndStakeoutHandler applies the same test.
            if (Math.Abs(PlateauService.cogoService.CalcHorizontalDistanceByTwoPoints(targetPoint, observedPoint)) < tolerance.RangeText.DoubleParse() / 100)
            {
                SetStakeoutDirectionColor(Color.Rgb(102, 153, 0));
            }
            else
            {
                SetStakeoutDirectionColor(Color.Black);
            }
        }
        #endregion

        #region correct station and offset
        /// <summary>
        /// Converts station to a distance from the line start. For StartStation 1000 and station
        /// 1025 that gives 25. NaN from the station or either parsed field aborts with
        /// invalid_local before any field changes.
        /// </summary>
        private bool CorrectLineStationAndOffset()
        {
            var currentStationConvertToLength = station.Station - linePoco.StartStation;
            var currentOffset = offset.DistanceText.Trim().DoubleParse();
            var currentDesignElevation = designElevation.DistanceText.Trim().DoubleParse();
            if (double.IsNaN(currentStationConvertToLength) || double.IsNaN(currentOffset) || double.IsNaN(currentDesignElevation))
            {
                BasePopupMethods.AlertOK(this, Resource.String.invalid_local);
                return false;
            }

            // Coordinates are recomputed only for distances from 0 up to and including the line
            // length. Outside that range, the north and east already in the fields are kept.
            if (currentStationConvertToLength >= 0 && currentStationConvertToLength <= linePoco.Length)
            {
                // Map holds east first and north second, the same order used throughout this
                // class.
                var map = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, currentStationConvertToLength);
                east.DistanceText = map[0].ToString(CultureInfo.InvariantCulture);
                north.DistanceText = map[1].ToString(CultureInfo.InvariantCulture);
            }

            // The base point is read back from the fields, so an out-of-range station uses
            // whatever north and east were already there.
            var resultMapArr = new double[2];
            resultMapArr[0] = east.DistanceText.DoubleParse();
            resultMapArr[1] = north.DistanceText.DoubleParse();
            // With a zero offset the fields stay on the line and 100 is passed only so that
            // linePocoVertical still gets a second point. A non-zero offset moves the fields to
            // the offset point.
            var offsetMap = PlateauService.cogoService.CalcLineCustomizedOffset(resultMapArr, linePoco.Azimuth,
                currentOffset.Equals(0) ? 100 : currentOffset);
            if (currentOffset != 0)
            {
                east.DistanceText = offsetMap[0].ToString(CultureInfo.InvariantCulture);
                north.DistanceText = offsetMap[1].ToString(CultureInfo.InvariantCulture);
            }
            // The segment runs from the on-line point to the offset point for offsets of zero or
            // more and is reversed for negative offsets. This orientation fixes the sign
            // StartStakeout turns into Cut or Fill.
            if (currentOffset >= 0)
            {
                linePocoVertical.StartPosition = new PointPoco() { North = resultMapArr[1], East = resultMapArr[0] };
                linePocoVertical.EndPosition = new PointPoco() { North = offsetMap[1], East = offsetMap[0] };
            }
            else
            {
                linePocoVertical.StartPosition = new PointPoco() { North = offsetMap[1], East = offsetMap[0] };
                linePocoVertical.EndPosition = new PointPoco() { North = resultMapArr[1], East = resultMapArr[0] };
            }
            return true;
        }
        #endregion

        #region End
        private void stakeoutEnd_Click(object sender, EventArgs e)
        {
            EndStakeoutHandler();
        }

        private void stakeoutEndAndSave_Click(object sender, EventArgs e)
        {
            EndStakeoutHandler(save: true);
        }

        /// <summary>
        /// Within tolerance the stakeout ends at once; otherwise the user confirms leaving a nearly
        /// finished point. Both paths pass the same save flag, and exceptions are logged.
        /// </summary>
        private void EndStakeoutHandler(bool save = false)
        {
            try
            {
                if (Math.Abs(PlateauService.cogoService.CalcHorizontalDistanceByTwoPoints(targetPoint, observedPoint)) < tolerance.RangeText.DoubleParse() / 100)
                {
                    EndStakeout(save);
                }
                else
                {
                    BasePopupMethods.AlertConfirm(this, Resource.String.exit, Resource.String.nearly_end, () =>
                    {
                        EndStakeout(save);
                        return true;
                    });
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// isQuit is used by Back and Home while staking. It returns to selection mode without
        /// saving and without stepping the station, and shows the station's point on the line again.
        /// </summary>
        private void EndStakeout(bool save = false, bool isQuit = false)
        {
            SetStakeoutTargetVisible(true);
            SetStakeoutOperVissible(true);
            SetStakeoutDirectionVisible(false);
            SetStakeoutEnable(true);

            // Clearing the navigation points keeps a later redraw from showing the finished
            // stakeout.
            stakeoutNavigation.TargetPoint = null;
            stakeoutNavigation.CurrentPoint = null;
            if (isQuit)
            {
                if (linePoco != null)
                {
                    LoadLineStation();
                }
                return;
            }
            // Only end-and-save stores the observation, after which the station still advances.
            if (save)
            {
                StakeoutSavePoint(observedPoint);
            }

            //after e/es, n is changed
            if (linePoco != null)
            {
                // Advances one interval and recomputes the target, so the next measurement stakes
                // the next station.
                station.Add();
                LoadLineStation();
            }
        }
        #endregion

        #region SavePoint
        /// <summary>
        /// Builds a default name from line name, station, current time and "_stakeout", such as
        /// "L1_1025_143012_stakeout". The station part is formatted by the current culture. Offsets
        /// are measured minus target, then a dialog lets the user edit name and code before
        /// DoSavePoint.
        /// </summary>
        private void StakeoutSavePoint(PointPoco position)
        {
            try
            {
                position.Name = string.Concat(linePoco.Name, '_', station.Station, '_', DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture), "_stakeout");
                position.OffsetNorth = position.North - targetPoint.North;
                position.OffsetEast = position.East - targetPoint.East;
                position.OffsetUp = position.Elevation - targetPoint.Elevation;

                var layout = (TableLayout)this.LayoutInflater.Inflate(Resource.Layout.DialogSavePoint, null);
                var savePtName = layout.FindViewById<EditText>(Resource.Id.savePtName);
                var savePtCode = layout.FindViewById<EditText>(Resource.Id.savePtCode);
                savePtName.Text = position.Name;
                savePtCode.Text = position.Code;

                // The dialog's callback returns true even when saving throws. Its finally block
                // disposes the inflated views whichever way the save ends.
                BasePopupMethods.AlertCustomView(this, Resource.String.save, layout, () =>
                {
                    try
                    {
                        this.HideKeyboard(layout.WindowToken);

                        // Edited name and code are trimmed before saving; an empty name is passed
                        // through as is.
                        position.Name = savePtName.Text.Trim();
                        position.Code = savePtCode.Text.Trim();

                        DoSavePoint(position);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        this.Logger().Error(ex.ToString());
                        return true;
                    }
                    finally
                    {
                        savePtName.DisposeView();
                        savePtCode.DisposeView();
                        layout.DisposeView();
                    }
                }, null);
            }

            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Stops without saving when the job's point limit check fails. Otherwise it tags the point
        /// as ExternalCogoPt in grid coordinates and copies instrument height, target height, scale
        /// factor and station data into it. A non-success status shows save_fail.
        /// </summary>
        private void DoSavePoint(PointPoco position)
        {
            try
            {
                if (this.IsPointNumberExceed(jobPoco))
                {
                    return;
                }

                position.SourceType = FeatureSourceType.ExternalCogoPt;
                position.DataSetId = PlateauService.dataService.GetDatasetIdBySourceType(position.SourceType, jobPoco.DataSetList);
                position.CoordinateType = CoordinateType.Grid;

                position.InstrumentHeight = stationSetup.InstrumentHeight;
                position.TargetHeight = PlateauService.targetService.GetTarget().TargetHight;
                position.CombineScaleFactor = stationSetup.CombineScaleFactor;

                position.StationName = stationSetup.station.Name;
                position.StationNorth = stationSetup.station.North;
                position.StationEast = stationSetup.station.East;
                position.StationElevation = stationSetup.station.Elevation;

                // The grid flag is recomputed from the job here rather than taken from isGridCoor.
                var result = PlateauService.dataService.SavePoint(position, crs,
                 PlateauService.coordSysService.DefaultCrs, AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys));
                if (!result.Status.IsSuccess())
                    BasePopupMethods.AlertOK(this, Resource.String.save_fail);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Clears the target coordinates and resets offset and design elevation to "0.000", so a
        /// fresh start has a zero offset.
        /// </summary>
        private void UpdateStakeoutView()
        {
            ClearStakeoutPointInfo();
            offset.DistanceText = "0.000";
            designElevation.DistanceText = "0.000";
        }

        /// <summary>
        /// Loads a stored line converted with the job crs. On success it resets the station to the
        /// line start, sets the step interval, computes the first target and fills Points in the
        /// background. A null result leaves linePoco null and the views unchanged.
        /// </summary>
        private void LoadLine(int id)
        {
            linePoco = PlateauService.dataService.GetLine(id, this.crs, PlateauService.coordSysService.DefaultCrs);
            if (linePoco != null)
            {
                lineName.Text = linePoco.Name;
                station.Station = linePoco.StartStation;
                station.Inteval = linePoco.Interval;
                LoadLineStation();
                CalcLineStationPointsAsyn(linePoco);
            }
        }

        /// <summary>
        /// Computes the target for the current station without any range check and replaces
        /// targetPoint with a new point carrying only north and east. Exceptions are logged and the
        /// previous target stays.
        /// </summary>
        private void LoadLineStation()
        {
            try
            {
                var currentStationConvertToLength = station.Station - linePoco.StartStation;
                var map = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, currentStationConvertToLength);
                east.DistanceText = map[0].ToString(CultureInfo.InvariantCulture);
                north.DistanceText = map[1].ToString(CultureInfo.InvariantCulture);
                targetPoint = new PointPoco() { North = map[1], East = map[0] };
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Clears Points on the calling thread, then fills them on a background task. Points are
        /// placed every Interval from 0 up to and including Length: length 50 with interval 20
        /// gives 0, 20 and 40. The task is not awaited.
        /// </summary>
        private void CalcLineStationPointsAsyn(LinePoco linePoco)
        {
            linePoco.Points.Clear();
            Task.Factory.StartNew(() =>
            {
                for (double i = 0; i <= linePoco.Length; i = i + linePoco.Interval)
                {
                    var map = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, i);
                    linePoco.Points.Add(new PointPoco() { East = map[0], North = map[1] });
                }
            });
        }
        #endregion

        #region Setting
        /// <summary>
        /// Opens the optical settings in stakeout mode; a positive result reloads the settings in
        /// OnActivityResult.
        /// </summary>
        void ShowSetting(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(OpticalSurveySettingsActivity));
            intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(new OpticalSurveySettingsParam()
            {
                typeActivity = this.GetType(),
                isStakeout=true,
            }));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);

            StartActivityForResult(intent, AtomRequestCode.stakeout_optical_line_settings);
        }
        #endregion

        #region Map
        /// <summary>
        /// Opens the map in view-all mode centred on the last observation, which is null until the
        /// first measurement.
        /// </summary>
        public void ShowMap(object sender, EventArgs e)
        {
            try
            {
                var map = new MapParam();
                map.centerPoint = observedPoint;
                map.operationType = MapOperationType.ViewAll;
                var intent = new Intent(this, typeof(MapActivity));
                intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(map));
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }
        #endregion

        #region OnActivityResult
        /// <summary>
        /// Line define and select results both carry a NamePoco with the line id under NavBackKey
        /// and go through LoadLine. A settings result only refreshes the perspective flag. Other
        /// request codes and non-Ok results change nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                if (requestCode == AtomRequestCode.stakeout_optical_line_define ||
                       requestCode == AtomRequestCode.stakeout_optical_line_select)
                {
                    if (resultCode == Result.Ok)
                    {
                        var lastLineStakeout = JsonConvert.DeserializeObject
                            <NamePoco>(data.GetStringExtra(ConstValue.NavBackKey));
                        LoadLine(lastLineStakeout.Id);
                    }
                }
                else if (requestCode == AtomRequestCode.stakeout_optical_line_settings)
                {
                    if (resultCode == Result.Ok)
                    {
                        opticalSurveySettings = PlateauService.surveyService.GetOpticalSurveySettings();
                        stakeoutNavigation.IsStationPerspective = opticalSurveySettings.StakeoutPerspective == OpticalStakeoutPerspective.StationPerspective;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }
        #endregion

        #region SaveJob
        /// <summary>
        /// The tolerance is written back to the job only when it is not blank, so that the next
        /// visit can restore it, as is the line staked out. The job is saved either way.
        /// </summary>
        public void SaveJob()
        {
            if (jobPoco != null)
            {
                if (!string.IsNullOrWhiteSpace(tolerance.RangeText))
                {
                    jobPoco.LastTolerenceStakeout = tolerance.RangeText;
                }
                // This test guards both a null linePoco after a failed LoadLine and a line without
                // a name; in either case the previous line id is kept.
                if (linePoco?.Name != null)
                {
                    jobPoco.LastLineStakeoutId = linePoco.Id;
                }
                PlateauService.jobService.Save(jobPoco);
            }
        }
        #endregion

        #region OnOptionsItemSelected
        /// <summary>
        /// Home while staking returns to selection mode and stays on the screen. Otherwise it saves
        /// the job and lets the base class navigate. True is returned for every item and false only
        /// when an exception is caught.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeout(isQuit: true);
                    }
                    else
                    {
                        SaveJob();
                        base.OnOptionsItemSelected(item);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                return false;
            }
        }
        #endregion

        #region OnKeyDown
        /// <summary>
        /// Back mirrors Home. VolumeDown ends without saving while staking and starts a measurement
        /// otherwise. VolumeUp ends with saving while staking and falls to the default otherwise.
        /// Every key returns true unless an exception is caught, and the base result is ignored.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeout(isQuit: true);
                    }
                    else
                    {
                        SaveJob();
                        base.OnKeyDown(keyCode, e);
                    }
                }
                else if (keyCode == Keycode.VolumeDown)
                {
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeoutHandler();
                    }
                    else
                    {
                        // Null sender and arguments are fine here, since the start handler uses
                        // neither.
                        stakeoutStart_Click(null, null);
                    }
                }
                else if (keyCode == Keycode.VolumeUp)
                {
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeoutHandler(true);
                    }
                    else
                    {
                        base.OnKeyDown(keyCode, e);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
