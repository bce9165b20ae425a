/*
 * Runs a point stakeout screen for an optical total station. It loads target points from the
 * active job in pages, lets the user pick, define or find the nearest one, measures with the
 * instrument and shows how far the measured point is from the target. ReloadPoints fetches up to
 * 200 points, and LoadPoint copies one of them into the entry fields and into targetPoint, with
 * currIndex and currIndexInJob recording its place in the page and in the job. The start button
 * checks the fields and calls Measure, whose result passes through MeasureWithFace to
 * StartStakeout, which computes the offsets and switches the screen to navigation mode. Ending a
 * stakeout, optionally saving the measured point, restores the entry view and moves to the next
 * target. SaveJob writes the job index and tolerance back to the job so InitConfig can restore
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Android.Views;

using System.Globalization;
using Newtonsoft.Json;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;
using Brimeto.Ems.Definition;

using Services.Pcl.Poco;
using Services.Pcl.Utils;

using Utils.Pcl.Methods;

using App.Droid.Utils;
using App.Droid.Methods;
using App.Droid.Constants;
using App.Droid.CustomViews;

using Base.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Constants;

namespace App.Droid.Activities
{
    /// <summary>
    /// Portrait only; the listed configuration changes are handled by the running activity instead
    /// of recreating it, so fields such as pointList, currIndex and the open stakeout survive
    /// rotation, keyboard and locale changes.
    /// </summary>
    [Activity(Label = "PointStakeoutOpticalActivity", Icon = "@drawable/ic_action_atom",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.KeyboardHidden
            | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize
            | Android.Content.PM.ConfigChanges.LayoutDirection)]
    public class PointStakeoutOpticalActivity : AtomBaseActivity
    {
        #region Widgets

        /// <summary>
        /// Navigation drawing shown only while a stakeout is running; its Visibility is the mode
        /// flag that OnKeyDown and OnOptionsItemSelected read to decide between ending the stakeout
        /// and leaving the screen.
        /// </summary>
        StakeoutNavigationOptical stakeoutNavigation;

        TableLayout pointLayout;
        TableRow pointNameRow;
        TextView pointName;
        ImageButton pointSelect;
        ImageButton pointDefine;
        ImageButton pointNearMe;
        TableRow pointCodeRow;
        TextView pointCode;

        TableRow northRow;
        DistanceTextView north;

        TableRow eastRow;
        DistanceTextView east;

        TableRow elevationRow;
        DistanceEditText elevation;

        /// <summary>
        /// Tolerance text is divided by 100 before it is compared with horizontal distances, so the
        /// default "3" set in FindViews means 0.03 in distance units.
        /// </summary>
        RangeEditText tolerance;

        TableRow haExpectedRow;
        AngleTextView haExpected;

        TableRow haOffsetRow;
        AngleTextView haOffset;

        TableRow leftRightRow;
        TextView leftRightText;
        DistanceTextView leftRight;

        TableRow forwardBackwardRow;
        TextView forwardBackwardText;
        DistanceTextView forwardBackward;

        TableRow downUpRow;
        TextView downUpText;
        DistanceTextView downUp;

        Button start;
        Button end;
        Button endAndSave;

        TableRow toleranceRow;

        #endregion

        #region vars

        JobPoco jobPoco;
        OpticalStation stationSetup;

        /// <summary>
        /// Current page of candidate targets, filled by ReloadPoints with at most 200 points
        /// starting at currIndexInJob, plus any points inserted by Define.
        /// </summary>
        List<PointPoco> pointList;

        /// <summary>
        /// Result of the last completed measurement; null until StartStakeout runs, and reused by
        /// EndStakeout for saving and by ShowMap as the map centre.
        /// </summary>
        PointPoco observedPoint;
        /// <summary>
        /// Point being staked out, set by LoadPoint from pointList; StartStakeout overwrites its
        /// elevation with the elevation field before computing offsets.
        /// </summary>
        PointPoco targetPoint;

        /// <summary>
        /// Position of targetPoint inside pointList; LoadPoint sets it only for an index that
        /// exists in the list.
        /// </summary>
        int currIndex;
        /// <summary>
        /// Position of targetPoint in the whole job, used as the start of the next page and stored
        /// as LastPointStakeoutIndex by SaveJob.
        /// </summary>
        int currIndexInJob;
        bool isGridCoor;

        /// <summary>
        /// General busy dialog for point loading; ReloadPoints and the nearest-point search dismiss
        /// it from their continuations.
        /// </summary>
        Android.App.ProgressDialog progress;
        /// <summary>
        /// Dialog shown while the instrument measures; Measure dismisses it when the task finishes,
        /// and its cancel callback asks the total station to cancel.
        /// </summary>
        Android.App.ProgressDialog progressMeasuring;

        /// <summary>
        /// Coordinate system of the job, or the default one when the job has none; DoSavePoint
        /// passes it to SavePoint together with the default system.
        /// </summary>
        ICrs crs;

        /// <summary>
        /// Source types used when paging targets; InitConfig removes SurveyOptical, so points saved
        /// by DoSavePoint are never offered again as targets.
        /// </summary>
        FeatureSourceType filterSource = FeatureSourceType.All;

        OpticalSurveySettings opticalSurveySettings;
        
        /// <summary>
        /// Instrument face for the next measurement, flipped by ChangeFace when MeasureWithFace
        /// asks for it.
        /// </summary>
        FaceType faceType;
        
        /// <summary>
        /// Passed by ref to MeasureWithFace, so the helper can keep a first-face result here
        /// between successive Measure calls.
        /// </summary>
        PointPoco f1Point;

        /// <summary>
        /// Points added through Define; they live only in pointList and not in the job, so
        /// EndStakeout does not advance currIndexInJob past them.
        /// </summary>
        List<PointPoco> definedPoints = new List<PointPoco>();

        #endregion

        #region UITemplateMethods

	    protected override void SetContentView()
        {
            SetContentView(Resource.Layout.PointStakeoutOptical);
        }

        protected override void Initialize()
        {
            if (ActionBar != null)
            {
                // The two action bar buttons open the survey settings and the map; they are built
                // only when the activity has an action bar.
                actions = new List<CustomViewAction>
                {
                    new CustomViewAction(Resource.Id.action_setting, ShowSetting),
                    new CustomViewAction(Resource.Id.action_map, ShowMap)
                };

                actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar, Resource.Layout.action_custom_01, actions);
            }

            base.Initialize();
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (ActionBar != null)
            {
                AtomActionBarMethods.SetTitle(ActionBar,
                    Resources.GetString(Resource.String.stakeout_optical), PlateauService.jobService.ActiveJob);
            }

            // Re-reads the active job on every resume, so jobPoco follows the job chosen elsewhere
            // before this screen came back.
            jobPoco = PlateauService.jobService.GetActiveJob();
        }

        /// <summary>
        /// Detaches the handlers attached in InitViews, skipping any button that was never found.
        /// </summary>
        protected override void DestroyEvents()
        {
            if (pointSelect != null)
            {
                pointSelect.Click -= stakeoutPointList_Click;
            }
            if (pointDefine != null)
            {
                pointDefine.Click -= stakeoutPointNew_Click;
            }
            if (pointNearMe != null)
            {
                pointNearMe.Click -= stakeoutPointNearMe_Click;
            }
            if (start != null)
            {
                start.Click -= stakeoutStart_Click;
            }
            if (end != null)
            {
                end.Click -= stakeoutEnd_Click;
            }
            if (endAndSave != null)
            {
                endAndSave.Click -= stakeoutEndAndSave_Click;
            }
        }

        /// <summary>
        /// Dismisses both progress dialogs if they exist, so neither stays on screen after the
        /// activity is torn down.
        /// </summary>
        protected override void DestroyObjects()
        {
            if (progress != null)
            {
                progress.Dismiss();
            }
            if (progressMeasuring != null)
            {
                progressMeasuring.Dismiss();
            }
        }

        protected override void FindViews()
        {
            stakeoutNavigation = BaseViewMethods.FindViewById<StakeoutNavigationOptical>(viewList, this, Resource.Id.stakeout_navigation_optical);

            pointLayout = BaseViewMethods.FindViewById<TableLayout>(viewList, this, Resource.Id.point_layout);
            pointNameRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.point_name_row);
            pointName = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.point_name);
            pointSelect = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.point_select);
            pointDefine = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.point_define);
            pointNearMe = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.point_near_me);
            pointCodeRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.point_code_row);
            pointCode = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.point_code);

            northRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.north_row);
            north = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.north);

            eastRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.east_row);
            east = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.east);

            elevationRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.elevation_row);
            elevation = BaseViewMethods.FindViewById<DistanceEditText>(viewList, this, Resource.Id.elevation);

            toleranceRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.tolerance_row);
            tolerance = BaseViewMethods.FindViewById<RangeEditText>(viewList, this, Resource.Id.tolerance);
            // Default tolerance; InitConfig replaces it with the job's last saved tolerance when
            // one exists.
            tolerance.RangeText = "3";

            haExpectedRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.ha_expected_row);
            haExpected = BaseViewMethods.FindViewById<AngleTextView>(viewList, this, Resource.Id.ha_expected);

            haOffsetRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.ha_offset_row);
            haOffset = BaseViewMethods.FindViewById<AngleTextView>(viewList, this, Resource.Id.ha_offset);

            leftRightRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.left_right_row);
            leftRightText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.left_right_text);
            leftRight = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.left_right);

            forwardBackwardRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.forward_backward_row);
            forwardBackwardText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.forward_backward_text);
            forwardBackward = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.forward_backward);

            downUpRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.down_up_row);
            downUpText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.down_up_text);
            downUp = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.down_up);

            start = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.start);
            end = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.end);
            endAndSave = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.end_and_save);

            // 设置初始状态
            haExpectedRow.Visibility = ViewStates.Gone;
            // Initial entry mode: only the target fields and the start button show; direction
            // rows, navigation and the end buttons appear once StartStakeout runs.
            haOffsetRow.Visibility = ViewStates.Gone;
            leftRightRow.Visibility = ViewStates.Gone;
            forwardBackwardRow.Visibility = ViewStates.Gone;
            downUpRow.Visibility = ViewStates.Gone;

            stakeoutNavigation.Visibility = ViewStates.Gone;

            start.Visibility = ViewStates.Visible;

            end.Visibility = ViewStates.Gone;
            endAndSave.Visibility = ViewStates.Gone;
        }

        protected override void InitFields()
        {
            pointList = new List<PointPoco>();

            progress = AppBaseMethods.GetProgress(this, Resource.String.status_processing);

            // The cancel callback asks the total station to stop measuring and shows a toast only
            // when the cancel call succeeds; the continuation runs on the UI thread so the toast
            // can be shown.
            progressMeasuring = AppBaseMethods.GetProgress(this, Resource.String.progress_ts_measure, true, ProgressDialogStyle.Spinner, false, () =>
            {
                PlateauService.totalStationService.CancelMeasureAsync().ContinueWith(x =>
                    {
                        if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion && x.Result.IsSuccess())
                        {
                            BasePopupMethods.ToastShow(this, Resource.String.message_cancel_measure);
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());
            });
        }

        /// <summary>
        /// Colours the three distance values together: green when the measured point is inside
        /// tolerance, black otherwise, as chosen at the end of StartStakeout.
        /// </summary>
        private void SetStakeoutDirectionColor(Android.Graphics.Color color)
        {
            leftRight.SetTextColor(color);
            forwardBackward.SetTextColor(color);
            downUp.SetTextColor(color);
        }

        #endregion

        #region UIMethods

        protected override void InitConfig()
        {
            try
            {
                // SurveyOptical is removed from every source type, so stakeout results saved by
                // this screen are left out of the target pages.
                filterSource = FeatureSourceTypeExt.Remove(FeatureSourceType.All, FeatureSourceType.SurveyOptical);

                opticalSurveySettings = PlateauService.surveyService.GetOpticalSurveySettings();
                // Station perspective draws the navigation from the instrument's viewpoint;
                // OnActivityResult applies the same setting again after the settings screen
                // returns.
                stakeoutNavigation.IsStationPerspective = opticalSurveySettings.StakeoutPerspective
                    == OpticalStakeoutPerspective.Station;

                jobPoco = PlateauService.jobService.GetActiveJob();
                if (jobPoco != null)
                {
                    stationSetup = PlateauService.jobService.GetStationSetup(jobPoco);

                    // A job with a coordinate system shows grid values; otherwise the default
                    // system is used.
                    isGridCoor = AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys);
                    if (isGridCoor)
                    {  // 转换为grid显示，用相应的地方显示
                        crs = PlateauService.coordSysService.GetCoordSys(jobPoco.CoordSys.SystemName, jobPoco.CoordSys.ZoneName);
                        // 如果格网的转换方式是缩放旋转，则需要设置地图显示的角度
                        if (crs.HorizAdjustment != HorizontalAdjustment.None)
                        {
                            // 跟测区坐标进行缩放旋转的坐标系是源始观测坐标系
                            stakeoutNavigation.RotateAngle = crs.HorizAdjustment.Rotation.Value.ToDegree();
                        }
                    }
                    else
                    {
                        crs = PlateauService.coordSysService.DefaultCrs;
                    }

                    UpdateStakeoutView();
                    // -1 means no stakeout position was saved for this job; otherwise the page
                    // reloads from where SaveJob left it.
                    if (jobPoco.LastPointStakeoutIndex != -1)
                    {
                        ReloadPoints(jobPoco.LastPointStakeoutIndex);
                    }
                    if (!string.IsNullOrWhiteSpace(jobPoco.LastTolerenceStakeout))
                    {
                        tolerance.RangeText = jobPoco.LastTolerenceStakeout;
                    }
                }
                else
                {
                    BasePopupMethods.AlertOK(this, Resource.String.message_job_null);
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup only logs and clears the busy dialog, leaving the
                // screen in its initial entry mode.
                if (progress.IsShowing)
                {
                    progress.Dismiss();
                }

                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Shows or hides the target entry controls: point picker buttons, coordinates, elevation
        /// and tolerance.
        /// </summary>
        private void SetStakeoutTargetVisible(bool visible)
        {
            pointSelect.Visibility = BaseViewMethods.GetVisblility(visible);
            pointDefine.Visibility = BaseViewMethods.GetVisblility(visible);
            pointNearMe.Visibility = BaseViewMethods.GetVisblility(visible);
            northRow.Visibility = BaseViewMethods.GetVisblility(visible);
            eastRow.Visibility = BaseViewMethods.GetVisblility(visible);
            elevationRow.Visibility = BaseViewMethods.GetVisblility(visible);
            toleranceRow.Visibility = BaseViewMethods.GetVisblility(visible);
        }

        /// <summary>
        /// In entry mode the start button says begin and the end buttons are hidden; during a
        /// stakeout it says repeat, so pressing it measures again against the same target while End
        /// and End-and-save appear.
        /// </summary>
        private void SetStakeoutOperVissible(bool visible)
        {
            if (visible)
            {
                start.Text = Resources.GetString(Resource.String.stakeout_begin);
            }
            else
            {
                start.Text = Resources.GetString(Resource.String.stakeout_repeat);
            }
            end.Visibility = BaseViewMethods.GetVisblility(!visible);
            endAndSave.Visibility = BaseViewMethods.GetVisblility(!visible);
        }

        /// <summary>
        /// Shows or hides the angle and distance rows together with the navigation drawing, which
        /// switches the screen between its two modes.
        /// </summary>
        private void SetStakeoutDirectionVisible(bool visible)
        {
            haExpectedRow.Visibility = BaseViewMethods.GetVisblility(visible);
            haOffsetRow.Visibility = BaseViewMethods.GetVisblility(visible);
            forwardBackwardRow.Visibility = BaseViewMethods.GetVisblility(visible);
            leftRightRow.Visibility = BaseViewMethods.GetVisblility(visible);
            downUpRow.Visibility = BaseViewMethods.GetVisblility(visible);

            // Navigate
            stakeoutNavigation.Visibility = BaseViewMethods.GetVisblility(visible);
        }

        #endregion

        #region Events

        protected override void InitViews()
        {
            pointSelect.Click += stakeoutPointList_Click;
            pointDefine.Click += stakeoutPointNew_Click;
            pointNearMe.Click += stakeoutPointNearMe_Click;

            start.Click += stakeoutStart_Click;
            end.Click += stakeoutEnd_Click;
            endAndSave.Click += stakeoutEndAndSave_Click;
        }

        private void stakeoutPointList_Click(object sender, EventArgs e)
        {
            // Opens the point list in stakeout mode; the chosen job index comes back as JSON under
            // NavBackKey and is handled in OnActivityResult.
            AtomNavMethods.StartDataPointsActivity(this, new ViewPointsParam()
            {
                typeActivity = GetType(),
                viewPointsType = ViewPointsType.ViewFromStakeout
            }, AtomRequestCode.stakeout_optical_point_select);
        }

        private void ClearStakeoutPointInfo()
        {
            pointName.Text = string.Empty;
            pointCode.Text = string.Empty;
            north.DistanceText = string.Empty;
            east.DistanceText = string.Empty;
            elevation.DistanceText = string.Empty;
        }

        private void stakeoutPointNew_Click(object sender, EventArgs e)
        {
            // Opens the point definition screen; the new point comes back as a serialized
            // PointPoco and is handled through Define.
            AtomNavMethods.StartDefinePointActivity(this, new DefineParam()
            {
                typeActivity = GetType()
            }, AtomRequestCode.stakeout_optical_point_define);
        }

        private void stakeoutPointNearMe_Click(object sender, EventArgs e)
        {
            try
            {
                // Stakeout results are left out, so the nearest point is never one staked earlier.
                var sourceType = AtomTypeParseMethods.GetAllSourceTypeExcept(FeatureSourceType.SurveyOptical); // 去掉放样点
                // Loads every point of the job in one request (offset 0, count 100000000) in the
                // default system, then picks the closest one to the station.
                PlateauService.dataService.ListPointsOfJobAsync(jobPoco, PlateauService.coordSysService.DefaultCrs,
                    FeatureFlag.All, sourceType, 0, 100000000).ContinueWith(x =>
                    {
                        if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion)
                        {
                            if (x.Result != null && x.Result.Count > 0)
                            {
                                currIndexInJob = GetNearestPoint(x.Result);
                                // The index from the full list becomes the start of a new page;
                                // progressShow is false because the busy dialog is already up, and
                                // ReloadPoints dismisses it.
                                ReloadPoints(currIndexInJob, false);
                            }
                            else
                            {
                                // With no points, or a failed request, only the dialog is closed
                                // and the current target stays as it was.
                                progress.Dismiss();
                            }
                        }
                        else
                        {
                            progress.Dismiss();
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                // Shown after the continuation is registered; the continuation runs on the UI
                // thread, so it cannot dismiss the dialog before this Show runs.
                progress.Show();
            }
            catch (Exception ex)
            {
                if (progress.IsShowing)
                {
                    progress.Dismiss();
                }

                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the index of the point with the smallest plan distance to the station, skipping
        /// any point named like the station. Example: station N 100, E 200 and a point at N 103, E
        /// 204 give sqrt(9 + 16) = 5. If every point is skipped, index stays 0. Needs stationSetup
        /// to be set.
        /// </summary>
        private int GetNearestPoint(List<PointPoco> points)
        {
            double shortestDistance = double.MaxValue;
            int index = 0;
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].Name == stationSetup.station.Name)
                {
                    continue;
                }

                double distance = Math.Sqrt(Math.Pow(stationSetup.station.North - points[i].North, 2)
                    + Math.Pow(stationSetup.station.East - points[i].East, 2));
                if (distance < shortestDistance)
                {
                    shortestDistance = distance;
                    index = i;
                }
            }

            return index;
        }

        private void stakeoutStart_Click(object sender, EventArgs e)
        {
            try
            {
                BaseMiscMethods.HideKeyboard(this, CurrentFocus);

                // Coordinates and tolerance must be present before measuring; an empty or NaN
                // value stops with an alert and no measurement.
                if (BaseValidateMethods.IsNullWhiteSpaceOrNaN(north.DistanceText)
                    || BaseValidateMethods.IsNullWhiteSpaceOrNaN(east.DistanceText)
                    || BaseValidateMethods.IsNullWhiteSpaceOrNaN(elevation.DistanceText))
                {
                    BasePopupMethods.AlertOK(this, Resource.String.message_pt_coord_null);
                    return;
                }

                if (BaseValidateMethods.IsNullWhiteSpaceOrNaN(tolerance.RangeText))
                {
                    BasePopupMethods.AlertOK(this, Resource.String.message_input_tolerance_null);
                    return;
                }

                // Also reached from the VolumeDown key with null sender and arguments, which this
                // method does not use.
                Measure();
            }
            catch (Exception ex)
            {
                if (progressMeasuring.IsShowing)
                {
                    progressMeasuring.Dismiss();
                }

                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        private void Measure()
        {
            // Requests a stored measurement; the continuation runs on the UI thread, closes the
            // measuring dialog first and then either continues with the point or alerts on a null
            // result or a failed or cancelled task.
            PlateauService.totalStationService.MeasureAsync(new OpticalMeasureParam()
            {
                MeasurementType = MeasurementType.Store
            }).ContinueWith(x =>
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
                        BasePopupMethods.AlertOK(this, Resource.String.message_measure_failed);
                    }
                }
                else
                {
                    BasePopupMethods.AlertOK(this, Resource.String.message_measure_failed);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // Shown after the request starts; the continuation is posted to the UI thread and
            // cannot close it earlier.
            progressMeasuring.Show();
        }

        private void MeasureSuccess(PointPoco position)
        {
            OpticalTarget target = PlateauService.targetService.GetTarget();
            // Hands the measured point to MeasureWithFace with the face order from the settings
            // and three callbacks: repeat Measure, start the stakeout with the final point, and
            // flip faceType. Prism constant, target height and station setup come from the current
            // target and station.
            AtomPositionMethods.MeasureWithFace(this, position, MeasurementType.Store,
                () => { Measure(); }, p => StartStakeout(p),
                opticalSurveySettings.FaceOrder, faceType, () => { ChangeFace(); }, 
				ref f1Point, target.PrismConstant, target.TargetHight, stationSetup, false);
        }

        private void ChangeFace()
        {
            // Any face other than Face_Left switches to Face_Left.
            if( faceType == FaceType.Face_Left )
            {
                faceType = FaceType.Face_Right;
            }
            else
            {
                faceType = FaceType.Face_Left ;
            }
        }

        private void StartStakeout(PointPoco position)
        {
            observedPoint = position;
            // The elevation field may have been edited after LoadPoint, so its value becomes the
            // target's elevation before any height difference is computed.
            targetPoint.Elevation = elevation.DistanceText.DoubleParse();

            stakeoutNavigation.CurrentPoint = observedPoint;
            stakeoutNavigation.TargetPoint = targetPoint;
            stakeoutNavigation.StationPoint = stationSetup.station;
            // SetNavigation runs with the three points in place; LeftRight and ForwardBackward are
            // passed later as magnitudes only.
            stakeoutNavigation.SetNavigation();

            // Hide some views
            SetStakeoutTargetVisible(false);
            SetStakeoutOperVissible(false);
            SetStakeoutDirectionVisible(true);

            #region Left Right

            LinePoco leftRightLinePoco = new LinePoco();
            leftRightLinePoco.StartPosition = stationSetup.station;
            leftRightLinePoco.EndPosition = observedPoint;
            // Line2，由实测点沿Line1正方向延长100米得到的点与实测点组成的直线
            Degree azimuth = (Degree)PlateauService.cogoService.CalcAzimuthByTwoPoints(leftRightLinePoco.StartPosition, leftRightLinePoco.EndPosition);
            // Builds a second point 100 distance units from the observed point using the
            // station-to-observed azimuth; it and the observed point form the line for the
            // forward/backward distance.
            double[] leftRightResult = PlateauService.cogoService.CalcLineCustomizedOffset(
                new double[] { observedPoint.East, observedPoint.North }, azimuth, 100d);
            PointPoco azimuthPoint = new PointPoco() { East = leftRightResult[0], North = leftRightResult[1] };

            LinePoco verticalLinePoco = new LinePoco();
            verticalLinePoco.StartPosition = observedPoint;
            verticalLinePoco.EndPosition = azimuthPoint;

            // The sign of the distance from the target to the station-to-observed line picks the
            // label: positive reads left, zero or negative reads right; the view shows the
            // absolute value.
            double leftRightDistance = PlateauService.stakeoutService.GetShortestDistanceToLine(leftRightLinePoco, targetPoint);
            if (leftRightDistance > 0)
            {
                leftRightText.SetText(Resource.String.left_distance);
            }
            else
            {
                leftRightText.SetText(Resource.String.right_distance);
            }
            leftRight.DistanceText = Math.Abs(leftRightDistance).ToString(CultureInfo.InvariantCulture);
            stakeoutNavigation.LeftRight = Math.Abs(leftRightDistance);

            #endregion

            #region Forward Backward

            // Positive reads backward, zero or negative reads forward; only the magnitude goes to
            // the text view and the navigation drawing.
            double forwardBackwardDistance = PlateauService.stakeoutService.GetShortestDistanceToLine(verticalLinePoco, targetPoint);
            if (forwardBackwardDistance > 0)
            {
                forwardBackwardText.SetText(Resource.String.backward_distance);
            }
            else
            {
                forwardBackwardText.SetText(Resource.String.forward_distance);
            }
            forwardBackward.DistanceText = Math.Abs(forwardBackwardDistance).ToString(CultureInfo.InvariantCulture);
            stakeoutNavigation.ForwardBackward = Math.Abs(forwardBackwardDistance);

            #endregion

            #region Down Up

            // Observed minus target elevation: observed 12.40 and target 12.10 give 0.30 labelled
            // up; observed 12.00 gives 0.10 labelled down.
            double downUpDistance = observedPoint.Elevation - targetPoint.Elevation;
            if (downUpDistance > 0)
            {
                downUpText.SetText(Resource.String.up_distance);
            }
            else
            {
                downUpText.SetText(Resource.String.down_distance);
            }
            downUp.DistanceText = Math.Abs(downUpDistance).ToString(CultureInfo.InvariantCulture);

            #endregion

            #region Horizontal Angle

            // The expected horizontal reading comes from the station-to-target azimuth, the
            // backsight azimuth and the horizontal angle measured on the backsight.
            double ha = PlateauService.opticalAlgorithService.CalcForesightHAByBacksight(
                PlateauService.cogoService.CalcAzimuthByTwoPoints(
                    stationSetup.station,
                    targetPoint),
                stationSetup.BacksightAzimuth,
               stationSetup.Backsight.BacksightPointMeasured.HA
            );

            haExpected.AngleText = ha.ToString(CultureInfo.InvariantCulture);
            // Offset is expected minus observed reading, for example 45.5 − 44.0 = 1.5; the values
            // are raw numbers formatted with invariant culture.
            haOffset.AngleText = (ha - observedPoint.HA).ToString(CultureInfo.InvariantCulture);

            #endregion

            #region Set Direction Color & tolerance

            // Plan distance between target and observed point; with tolerance "3" the values turn
            // green once this is below 0.03.
            double hdDistance = Math.Abs(PlateauService.cogoService.CalcHorizontalDistanceByTwoPoints(targetPoint, observedPoint));
            if (hdDistance < tolerance.RangeText.DoubleParse() / 100)
            {
                SetStakeoutDirectionColor(Android.Graphics.Color.Rgb(102, 153, 0));
            }
            else
            {
                SetStakeoutDirectionColor(Android.Graphics.Color.Black);
            }

            #endregion
        }

        private void stakeoutEnd_Click(object sender, EventArgs e)
        {
            EndStakeoutHandler();
        }

        private void stakeoutEndAndSave_Click(object sender, EventArgs e)
        {
            EndStakeoutHandler(true);
        }

        /// <summary>
        /// Ends at once when the last measurement is inside tolerance; otherwise asks for
        /// confirmation first. Both paths move on to the next target and save only when asked.
        /// </summary>
        private void EndStakeoutHandler(bool save = false)
        {
            try
            {
                double hdDistance = Math.Abs(PlateauService.cogoService.CalcHorizontalDistanceByTwoPoints(targetPoint, observedPoint));
                // Same test as in StartStakeout, read from the tolerance field as it is now.
                if (hdDistance < tolerance.RangeText.DoubleParse() / 100)
                {
                    EndStakeout(save, false);
                }
                else
                {
                    BasePopupMethods.AlertConfirm(this, Resource.String.title_prompt, Resource.String.message_end_stakeout_confirm,
                        () =>
                        {
                            EndStakeout(save, false);
                            return true;
                        }
                    );
                }
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Restores entry mode and clears the navigation points. With isQuit it stops there, so
        /// nothing is saved and the target stays the same; otherwise it may save and then moves to
        /// the next target.
        /// </summary>
        private void EndStakeout(bool save = false, bool isQuit = false)
        {
            SetStakeoutTargetVisible(true);
            SetStakeoutOperVissible(true);
            SetStakeoutDirectionVisible(false);

            stakeoutNavigation.TargetPoint = null;
            stakeoutNavigation.CurrentPoint = null;

            if (isQuit)
            {
                return;
            }

            if (save)
            {
                // The save dialog opens without blocking, so the next target is loaded while the
                // dialog is still showing for the previous result.
                StakeoutSavePoint(observedPoint);
            }

            // currIndex walks the loaded page of up to 200 points while currIndexInJob tracks the
            // same point's position in the whole job, so the two are advanced together, except past
            // a defined point, which the job does not hold. When the page runs out, the next page
            // is fetched starting at the following job index.
            if (!definedPoints.Contains(targetPoint))
            {
                ++currIndexInJob;
            }
            if (++currIndex < pointList.Count)
            {
                // Example: a page loaded from job index 10 holds 200 points; ending the last one
                // (currIndex 199, currIndexInJob 209) moves currIndexInJob to 210 and currIndex to
                // 200, which is past the list, so the page reloads from 210.
                LoadPoint(currIndex);
            }
            else
            {
                // The increment above makes the next page start one past the point just staked.
                // ReloadPoints then resets currIndex to 0 through LoadPoint(0).
                ReloadPoints(currIndexInJob);
            }
        }

        /// <summary>
        /// Names the result after the target with a "_stakeout" suffix, stores
        /// observed-minus-target offsets and lets the user edit name and code before saving.
        /// Example: observed N 500.12 against target N 500.00 gives OffsetNorth 0.12.
        /// </summary>
        private void StakeoutSavePoint(PointPoco position)
        {
            try
            {
                position.Name = pointName.Text + "_stakeout";
                position.Code = pointCode.Text;
                position.OffsetNorth = position.North - targetPoint.North;
                position.OffsetEast = position.East - targetPoint.East;
                position.OffsetUp = position.Elevation - targetPoint.Elevation;

                // The define-point layout is reused as the dialog body, with its name and code
                // fields filled from the prepared point.
                TableLayout tableLayout = (TableLayout)LayoutInflater.Inflate(Resource.Layout.PointDefine, null);
                EditText savePtName = tableLayout.FindViewById<EditText>(Resource.Id.point_name);
                EditText savePtCode = tableLayout.FindViewById<EditText>(Resource.Id.point_code);
                savePtName.Text = position.Name;
                savePtCode.Text = position.Code;
                BasePopupMethods.AlertCustomView(this, Resource.String.stakeout_save_point, tableLayout,
                        () =>
                        {
                            try
                            {
                                BaseMiscMethods.HideKeyboard(this, tableLayout.WindowToken);
                                position.Name = savePtName.Text.Trim();
                                position.Code = savePtCode.Text.Trim();
                                DoSavePoint(position);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
                                return true;
                            }
                            finally
                            {
                                BaseDisposeMethods.DisposeView(savePtName);
                                BaseDisposeMethods.DisposeView(savePtCode);
                                BaseDisposeMethods.DisposeView(tableLayout);
                            }
                        }
                    );
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the station and instrument data to the point and saves it as a SurveyOptical grid
        /// point; a job over the trial point limit returns without saving and without this method's
        /// alert.
        /// </summary>
        private void DoSavePoint(PointPoco position)
        {
            try
            {
                if (AtomTrialMethods.IsPointNumberExceed(this, jobPoco))
                {
                    return;
                }

                position.SourceType = FeatureSourceType.SurveyOptical;
                position.DataSetId = PlateauService.dataService.GetDatasetIdBySourceType(position.SourceType, jobPoco.DataSetList);
                position.CoordinateType = CoordinateType.Grid;
                position.InstrumentHeight = stationSetup.InstrumentHeight;
                position.TargetHeight = PlateauService.targetService.GetTarget().TargetHight;
                position.CombineScaleFactor = stationSetup.CombineScaleFactor;
                position.StationName = stationSetup.station.Name;
                position.StationNorth = stationSetup.station.North;
                position.StationEast = stationSetup.station.East;
                position.StationElevation = stationSetup.station.Elevation;

                // Uses the job's system and the default one, with a flag that says whether the job
                // has its own coordinate system; only a failed status shows an alert.
                if (!PlateauService.dataService.SavePoint(position, crs, PlateauService.coordSysService.DefaultCrs,
                        AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys)).Status.IsSuccess())
                {
                    BasePopupMethods.AlertOK(this, Resource.String.message_save_points_failed);
                }
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the point table and the elevation row visible once a job is known.
        /// </summary>
        private void UpdateStakeoutView()
        {
            pointLayout.Visibility = ViewStates.Visible;
            elevationRow.Visibility = ViewStates.Visible;
        }

        #endregion

        #region ITaskFrameActivity

        /// <summary>
        /// Inserts a defined point at the current position so it becomes the active target.
        /// currIndex is first clamped to the list length, which keeps Insert in range even when the
        /// list is empty.
        /// </summary>
        public void Define(PointPoco poco)
        {
            currIndex = Math.Min(currIndex, pointList.Count);
            // Recorded so EndStakeout does not count this point in the job index.
            definedPoints.Add(poco);
            pointList.Insert(currIndex, poco);
            LoadPoint(currIndex);
        }

        private void ShowSetting(object sender, EventArgs e)
        {
            // Opens the survey settings in stakeout mode; on OK, OnActivityResult reloads the
            // settings and the navigation perspective.
            Intent intent = new Intent(this, typeof(OpticalSurveySettingsActivity));
            intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(
                    new OpticalSurveySettingsParam()
                    {
                        typeActivity = GetType(),
                        isStakeout = true
                    }
                ));
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            StartActivityForResult(intent, AtomRequestCode.stakeout_optical_point_setting);
        }

        public void ShowMap(object sender, EventArgs e)
        {
            try
            {
                MapParam param = new MapParam();
                // Centres the map on the last measured point, which stays null until a stakeout
                // has started.
                param.centerPoint = observedPoint;
                param.operationType = MapOperationType.ViewAll;
                Intent intent = new Intent(this, typeof(MapActivity));
                intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(param));
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            try
            {
                if (requestCode == AtomRequestCode.stakeout_optical_point_define)
                {
                    if (resultCode == Result.Ok)
                    {
                        // The define screen returns the new point as JSON under NavBackKey.
                        PointPoco poco = JsonConvert.DeserializeObject<PointPoco>(
                            data.GetStringExtra(ConstValue.NavBackKey));
                        Define(poco);
                    }
                }
                else if (requestCode == AtomRequestCode.stakeout_optical_point_select)
                {
                    if (resultCode == Result.Ok)
                    {
                        // This local hides the field of the same name; ReloadPoints writes the
                        // field itself.
                        int currIndexInJob = JsonConvert.DeserializeObject<int>(data.GetStringExtra(ConstValue.NavBackKey));
                        ReloadPoints(currIndexInJob);
                    }
                }
                else if (requestCode == AtomRequestCode.stakeout_optical_point_setting)
                {
                    if (resultCode == Result.Ok)
                    {
                        opticalSurveySettings = PlateauService.surveyService.GetOpticalSurveySettings();
                        stakeoutNavigation.IsStationPerspective = opticalSurveySettings.StakeoutPerspective
                            == OpticalStakeoutPerspective.Station;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }
        #endregion

        #region PointListOperation

        /// <summary>
        /// Shows the point at the given index and makes it the target. An index past the list
        /// returns with no change to the fields, currIndex or targetPoint, for example after an
        /// empty reload.
        /// </summary>
        private void LoadPoint(int index)
        {
            try
            {
                if (index >= pointList.Count)
                {
                    return;
                }

                currIndex = index;
                pointName.Text = pointList[index].Name;
                pointCode.Text = pointList[index].Code;
                north.DistanceText = pointList[index].North.ToString(CultureInfo.InvariantCulture);
                east.DistanceText = pointList[index].East.ToString(CultureInfo.InvariantCulture);
                elevation.DistanceText = pointList[index].Elevation.ToString(CultureInfo.InvariantCulture);
                // 设置放样目标点
                targetPoint = pointList[index];
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
            }
        }

        /// <summary>
        /// 重新加载待放样的点
        /// </summary>
        private void ReloadPoints(int index, bool progressShow = true)
        {
            // The job index is recorded before the request, so SaveJob keeps the start of this
            // page even if loading fails.
            currIndexInJob = index;
            pointList.Clear();
            // Requests at most 200 points starting at the job index, in the default system and
            // with the stakeout filter. The list is cleared first and stays empty until the
            // continuation fills it.
            PlateauService.dataService.ListPointsOfJobAsync(jobPoco, PlateauService.coordSysService.DefaultCrs,
                FeatureFlag.All, filterSource, index, 200).ContinueWith(x =>
                {
                    progress.Dismiss();
                    if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion)
                    {
                        if (x.Result != null)
                        {
                            pointList.AddRange(x.Result);
                            // The first point of the new page becomes the target, and currIndex
                            // becomes 0.
                            LoadPoint(0);
                        }
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());

            if (progressShow)
            {
                progress.Show();
            }
        }

        /// <summary>
        /// Stores the job position and tolerance so InitConfig can resume here; a blank tolerance
        /// leaves the last saved one in place.
        /// </summary>
        public void SaveJob()
        {
            if (jobPoco != null)
            {
                jobPoco.LastPointStakeoutIndex = currIndexInJob;

                if (!string.IsNullOrWhiteSpace(tolerance.RangeText))
                {
                    jobPoco.LastTolerenceStakeout = tolerance.RangeText;
                }

                PlateauService.jobService.Save(jobPoco);
            }
        }
        #endregion

        #region System Events

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    // During a stakeout, Home only returns to entry mode on the same target;
                    // otherwise the position is saved before leaving.
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeout(false, true);
                    }
                    else
                    {
                        SaveJob();
                        base.OnOptionsItemSelected(item);
                    }
                }

                // Returns true for every menu item, handled or not; only an exception gives false.
                return true;
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
                return false;
            }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    // Back behaves like Home: it quits a running stakeout without saving or
                    // advancing, or saves the job and goes back.
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeout(false, true);
                    }
                    else
                    {
                        SaveJob();
                        base.OnKeyDown(keyCode, e);
                    }
                }
                else if (keyCode == Keycode.VolumeDown)
                {
                    // VolumeDown ends a running stakeout without saving, or starts a measurement
                    // in entry mode.
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeoutHandler();
                    }
                    else
                    {
                        stakeoutStart_Click(null, null);
                    }
                }
                else if (keyCode == Keycode.VolumeUp)
                {
                    // VolumeUp ends a running stakeout with saving; in entry mode the key gets its
                    // default handling.
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeoutHandler(true);
                    }
                    else
                    {
                        base.OnKeyDown(keyCode, e);
                    }
                }

                // Returns true for every key, including keys not handled above, so none of them
                // reaches other handlers through this return value.
                return true;
            }
            catch (Exception ex)
            {
                Log.Logger<PointStakeoutOpticalActivity>(this).Error(ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
