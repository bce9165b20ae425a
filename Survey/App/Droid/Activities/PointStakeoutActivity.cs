/*
 * Drives single-point stakeout on Android: it loads job points in batches, shows one target's
 * name, code and north/east/elevation, and runs the stakeout service against that target until the
 * user ends it. Setup runs in a fixed order. Initialize creates the position report fragment,
 * FindViews wires the views to it, and InitConfig reads the active job, chooses the coordinate
 * system and restores the last point index and tolerance. Start hands the displayed target and
 * tolerance to the stakeout service. Progress reports then come back through a Progress callback
 * that fills the offset rows and colours them once the target is reached. Ending a stakeout can
 * save the current position as a point, then moves to the next point. The end step uses two
 * indexes, currIndex into the loaded batch and currIndexInJob into the job, and they advance
 * separately so that locally defined points do not shift the job position.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Droid.Fragments;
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

using IStakeoutProgressInfo = Services.Pcl.Interface.IStakeoutProgressInfo;

namespace App.Droid.Activities
{
    /// <summary>
    /// Portrait only; the listed configuration changes are handled by the activity itself rather
    /// than by restarting it, so fields such as the loaded batch and the running stakeout survive
    /// rotation or locale changes.
    /// </summary>
    [Activity(Label = "PointStakeoutActivity", Icon = "@drawable/ic_action_atom", ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.LayoutDirection,
        ScreenOrientation = ScreenOrientation.Portrait)]

    public class PointStakeoutActivity : AtomBaseActivity
    {
        /// <summary>
        /// Source filter used when loading job points; InitConfig sets it to every source type
        /// except Stakeout.
        /// </summary>
        private FeatureSourceType filterSource = FeatureSourceType.All;

        //UI control
        private FrameLayout positionLayout;

        /// <summary>
        /// Custom view holding the traveler arrow and the left/right and forward/backward
        /// distances, which the progress handler reads; the fragment also writes positions into it.
        /// Its visibility doubles as the "stakeout running" flag for the back, home, volume and
        /// settings handlers.
        /// </summary>
        private CustomViews.StakeoutNavigation stakeoutNavigation;

        //Point
        private TableLayout pointLayout;

        private TextView pointName;

        private ImageButton pointSelect;

        private ImageButton pointDefine;

        private ImageButton pointNearMe;

        private TextView pointCode;

        //Coordinate
        private DistanceTextView north;

        private DistanceTextView east;

        private DistanceTextView elevation;

        //Tolerance
        private RangeEditText tolerance;

        //Stakeout direction
        private TableRow leftRightRow;

        private TextView leftRightText;

        private DistanceTextView leftRight;

        private TableRow forwardBackwardRow;

        private TextView forwardBackwardText;

        private DistanceTextView forwardBackward;

        private DistanceTextView toNorth;

        private DistanceTextView toEast;

        private DistanceTextView toUp;

        //Button start and end
        private Button start;

        private Button end;

        private Button endAndSave;

        private Button measure;

        //TableRow for show hide
        private TableRow pointNameRow;

        private TableRow northRow;

        private TableRow pointCodeRow;
        private TableRow eastRow;
        private TableRow elevationRow;
        private TableRow toleranceRow;
        private TableRow toNorthRow;
        private TableRow toEastRow;
        private TableRow toUpRow;
        private PositionReportFragment positionReportFragment;

        //Data to stakeout
        private JobPoco jobPoco;
        /// <summary>
        /// Current batch of points from the job, with any locally defined points inserted into it;
        /// LoadPoint shows entries from this list.
        /// </summary>
        private System.Collections.Generic.List<PointPoco> pointList;
        /// <summary>
        /// Position of the shown point inside pointList. It can run past the end of the list when a
        /// reload returns nothing, which is why Define clamps it.
        /// </summary>
        private int currIndex;
        /// <summary>
        /// Position in the job that corresponds to the shown point. It is passed back to
        /// ReloadPoints when the batch runs out and is saved as LastPointStakeoutIndex.
        /// </summary>
        private int currIndexInJob;
        /// <summary>
        /// Points added through the define screen. They are not part of the job query, so
        /// EndStakeout checks this list to avoid advancing currIndexInJob for them.
        /// </summary>
        private System.Collections.Generic.List<PointPoco> definedPoints = new System.Collections.Generic.List<PointPoco>();
        /// <summary>
        /// Latest Reached flag from the stakeout progress; it decides the offset colour and whether
        /// ending needs a confirmation.
        /// </summary>
        private bool reached = false;
        /// <summary>
        /// True when the job has a coordinate system. It then selects that system's CRS instead of
        /// the default and is also passed to the position service and the fragment.
        /// </summary>
        private bool isGridCoor = false;

        //Stakeout
        private Progress<IStakeoutProgressInfo> progressStakeout;

        /// <summary>
        /// Created anew for each stakeout start; cancelled by EndStakeout and again on destroy so
        /// that the running stakeout task stops.
        /// </summary>
        private CancellationTokenSource cancelTokenSrc;
        private ProgressDialog progress;
        private ICrs crs;
        /// <summary>
        /// Chooses which offset rows are shown during stakeout: north/east deltas for offsetValues,
        /// left/right and forward/backward for travelerArrow. It is loaded from the service and can
        /// be changed by the settings screen.
        /// </summary>
        private StakeoutGuideType guideType = StakeoutGuideType.travelerArrow;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.PointStakeout);
        }

        /// <summary>
        /// Action bar buttons are set up only when an action bar exists. The fragment is created
        /// before base.Initialize because FindViews and InitConfig dereference
        /// positionReportFragment and positionLayout.
        /// </summary>
        protected override void Initialize()
        {
            if (ActionBar != null)
            {
                actions = new System.Collections.Generic.List<CustomViewAction>()
                {
                    new CustomViewAction(Resource.Id.btnSetting, ShowStakeoutSettings),
                    new CustomViewAction(Resource.Id.btnMap, ShowMap), };

                actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar, Resource.Layout.ActionBarImageButton, actions);
            }

            InitPositionReport();

            base.Initialize();
        }

        /// <summary>
        /// The title and jobPoco are refreshed on every resume, so a job switched elsewhere becomes
        /// the one used for later loads and saves.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (ActionBar != null)
            {
                ActionBar.SetTitle(Resources.GetString(Resource.String.atom_name), PlateauService.jobService.ActiveJob);
            }
            jobPoco = PlateauService.jobService.GetActiveJob();
        }

        /// <summary>
        /// Unhooks every handler that InitViews and InitConfig attached. Each field is null-checked
        /// because destruction may happen before the views or the progress object were created.
        /// </summary>
        protected override void DestroyEvents()
        {
            if (progressStakeout != null)
            {
                progressStakeout.ProgressChanged -= progressStakeout_ProgressChanged;
            }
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
            if (measure != null)
            {
                measure.Click -= Measure_Click;
            }
        }

        /// <summary>
        /// Dismisses the loading dialog and cancels any stakeout still running, so that no further
        /// progress is reported into the torn-down views.
        /// </summary>
        protected override void DestroyObjects()
        {
            if (progress != null)
            {
                progress.Dismiss();
            }

            if (cancelTokenSrc != null)
            {
                cancelTokenSrc.Cancel();
            }
        }

        /// <summary>
        /// Puts a new PositionReportFragment into PositionLayout1 when that container exists;
        /// otherwise positionReportFragment stays null.
        /// </summary>
        private void InitPositionReport()
        {
            //Get Position layout
            positionLayout = BaseViewMethods.FindViewById<FrameLayout>(viewList, this, Resource.Id.PositionLayout1);

            //Create position report fragment
            if (null != positionLayout)
            {
                this.positionReportFragment = new PositionReportFragment();

                var transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.PositionLayout1, this.positionReportFragment);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Must run after InitPositionReport, since it hides positionLayout in debug mode and
        /// assigns the navigation view to the fragment; both would throw on null.
        /// </summary>
        protected override void FindViews()
        {
            // Set display mode: show either position layout or Stakeout Navigation layout
            if (AtomConst.DebugSwitchOn)
            {
                positionLayout.Visibility = ViewStates.Gone;
            }

            //StakeoutNavigation layout contain the travelerarrow + coordinate distance
            stakeoutNavigation = BaseViewMethods.FindViewById<CustomViews.StakeoutNavigation>(viewList, this, Resource.Id.stakeoutNavigation1);

            // Initialize the position report fragment and stakeout navigation layout
            positionReportFragment.StakeoutNavigation = stakeoutNavigation;

            // Decribe point to stakeout
            pointNameRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.pointNameRow);
            pointLayout = BaseViewMethods.FindViewById<TableLayout>(viewList, this, Resource.Id.pointLayout);
            pointName = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.pointNameText);
            pointSelect = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.pointSelectButton);
            pointDefine = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.pointNewButton);
            pointNearMe = BaseViewMethods.FindViewById<ImageButton>(viewList, this, Resource.Id.pointNearMeButton);

            pointCodeRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.pointCodeRow);
            pointCode = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.pointCodeText);
            northRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.northRow);
            north = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.northText);
            eastRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.eastRow);
            east = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.eastText);

            elevationRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.elevationRow);
            elevation = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.elevationText);

            toleranceRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toleranceRow);
            tolerance = BaseViewMethods.FindViewById<RangeEditText>(viewList, this, Resource.Id.toleranceText);
            // A default tolerance of 3. InitConfig later replaces it with the job's last tolerance
            // when one is stored.
            tolerance.RangeText = "3"; //default
            toNorthRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toNorthRow);
            toNorth = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.toNorthText);
            toEastRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toEastRow);
            toEast = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.toEastText);
            toUpRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.toUpRow);
            toUp = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.toUpText);

            //Direction
            leftRightRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.leftRow);
            leftRightText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.leftText);
            leftRight = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.leftTextValue);

            forwardBackwardRow = BaseViewMethods.FindViewById<TableRow>(viewList, this, Resource.Id.forwardRow);
            forwardBackwardText = BaseViewMethods.FindViewById<TextView>(viewList, this, Resource.Id.forwardText);
            forwardBackward = BaseViewMethods.FindViewById<DistanceTextView>(viewList, this, Resource.Id.forwardTextValue);

            //Button start and end
            start = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutStart);
            end = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutEnd);
            endAndSave = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.stakeoutEndAndSave);
            measure = BaseViewMethods.FindViewById<Button>(viewList, this, Resource.Id.measureButton);

            //Initial setting
            toNorthRow.Visibility =
            toEastRow.Visibility =
            toUpRow.Visibility =
            leftRightRow.Visibility =
            forwardBackwardRow.Visibility = ViewStates.Gone;

            // The form starts in "choose a target" state: the navigation view is hidden and only
            // Start is shown, until stakeoutStart_Click switches the layout.
            this.stakeoutNavigation.Visibility = ViewStates.Gone;
            start.Visibility = ViewStates.Visible;
            end.Visibility = endAndSave.Visibility = measure.Visibility = ViewStates.Gone;
        }

        protected override void InitFields()
        {
            pointList = new System.Collections.Generic.List<PointPoco>();
            // Creates the shared loading dialog. It is shown by the point loaders and dismissed in
            // their continuations, in the error paths and on destroy.
            progress = this.GetProgress(Resource.String.loading, true);
        }

        private void SetStakeoutDirectionColor(Color color)
        {
            toNorth.SetTextColor(color);
            toEast.SetTextColor(color);
            toUp.SetTextColor(color);
            leftRight.SetTextColor(color);
            forwardBackward.SetTextColor(color);
        }

        /// <summary>
        /// Must run after FindViews, because it writes to stakeoutNavigation and tolerance. Any
        /// exception is logged and only closes the dialog; the activity stays open with whatever
        /// was configured so far.
        /// </summary>
        protected override void InitConfig()
        {
            try
            {
                //Initialize guide
                guideType = PlateauService.stakeoutService.GetGuideType();

                //Config variable
                filterSource = FeatureSourceType.All.Remove(FeatureSourceType.Stakeout);
                // Progress<T> posts ProgressChanged to the synchronization context captured here.
                // The handler still marshals to the UI thread itself.
                progressStakeout = new Progress<IStakeoutProgressInfo>();
                progressStakeout.ProgressChanged += progressStakeout_ProgressChanged;

                //Config plateau
                jobPoco = PlateauService.jobService.GetActiveJob();

                if (jobPoco != null)
                {
                    // With a job coordinate system, points are handled on that system's grid and
                    // the position service is told to use it. Otherwise the default CRS is used
                    // and the position service is not changed here.
                    isGridCoor = AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys);
                    if (isGridCoor)
                    {
                        crs = PlateauService.coordSysService.GetCoordSys(jobPoco.CoordSys.SystemName, jobPoco.CoordSys.ZoneName);
                        PlateauService.positionService.SetSpatialReference(crs, isGridCoor);

                        //use horizAdjustment rotation angle to rotate the userposition
                        if (crs.HorizAdjustment != HorizontalAdjustment.None)
                        {
                            // The CRS rotation is given in radians and converted to degrees for
                            // the navigation view, so the arrow matches the grid's horizontal
                            // adjustment.
                            this.stakeoutNavigation.RotateAngle = Radian.ToDegree(crs.HorizAdjustment.Rotation.Value);
                        }
                    }
                    else
                    {
                        crs = PlateauService.coordSysService.DefaultCrs;
                    }

                    //Update position
                    positionReportFragment.IsGridCoor = isGridCoor;
                    positionReportFragment.Crs = crs;
                    positionReportFragment.SinglePointOffset = jobPoco.SinglePointOffset;

                    //Update view
                    UpdateStakeoutView();

                    //Get selected point.
                    if (jobPoco.LastPointStakeoutIndex != -1)
                    {
                        // A stored index of -1 means no earlier stakeout position; any other value
                        // reloads the batch from that job position and shows its first point.
                        ReloadPoints(jobPoco.LastPointStakeoutIndex);
                    }

                    //Get tolerence
                    if (!string.IsNullOrWhiteSpace(jobPoco.LastTolerenceStakeout))
                    {
                        tolerance.RangeText = jobPoco.LastTolerenceStakeout;
                    }
                }
                else
                {
                    // Without an active job nothing else is configured, so point loading and Start
                    // cannot work until a job exists.
                    this.AlertOK(Resource.String.no_active_job);
                }
            }
            catch (Exception ex)
            {
                if (progress.IsShowing)
                {
                    progress.Dismiss();
                }
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Receives every progress report from the stakeout service. Reports that arrive after
        /// disposal are dropped so that released views are not touched.
        /// </summary>
        private void progressStakeout_ProgressChanged(object sender, IStakeoutProgressInfo e)
        {
            if (base.isDisposed)
            {
                return;
            }

            // The update runs on the UI thread; errors are logged inside the lambda so that a bad
            // report cannot crash the activity.
            this.RunOnUiThread(() =>
            {
                try
                {
                    reached = e.Reached;

                    //Guide direction
                    toNorth.DistanceText = e.GridYOffset.ToString(CultureInfo.InvariantCulture);
                    // Grid Y is shown as north and grid X as east, formatted with the invariant
                    // culture so that a dot is always the decimal separator.
                    toEast.DistanceText = e.GridXOffset.ToString(CultureInfo.InvariantCulture);
                    toUp.DistanceText = e.VertOffset.ToString(CultureInfo.InvariantCulture);

                    // Directional values exist only while the navigation view has a current
                    // position. The sign picks the label and the magnitude is shown; for example,
                    // a LeftRightDistance of -1.25 shows "right" and 1.25.
                    if (this.stakeoutNavigation.CurrentPoint != null)
                    {
                        if (this.stakeoutNavigation.LeftRightDistance >= 0)
                        {
                            this.leftRightText.Text = this.Resources.GetString(Resource.String.left);
                            this.leftRight.DistanceText = this.stakeoutNavigation.LeftRightDistance.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            this.leftRightText.Text = this.Resources.GetString(Resource.String.right);
                            this.leftRight.DistanceText = (-this.stakeoutNavigation.LeftRightDistance).ToString(CultureInfo.InvariantCulture);
                        }

                        if (this.stakeoutNavigation.ForwardBackwardDistance >= 0)
                        {
                            this.forwardBackwardText.Text = this.Resources.GetString(Resource.String.forward);

                            this.forwardBackward.DistanceText = this.stakeoutNavigation.ForwardBackwardDistance.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            this.forwardBackwardText.Text = this.Resources.GetString(Resource.String.backward);

                            this.forwardBackward.DistanceText = (-this.stakeoutNavigation.ForwardBackwardDistance).ToString(CultureInfo.InvariantCulture);
                        }
                    }

                    /// Change color of approximate values when reach threshold.
                    if (reached)
                    {
                        // Green while the service reports the target reached and black otherwise,
                        // applied to all five offset values at once.
                        SetStakeoutDirectionColor(Color.Rgb(102, 153, 00));
                    }
                    else
                    {
                        SetStakeoutDirectionColor(Color.Black);
                    }
                }
                catch (Exception ex)
                {
                    this.Logger().Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Shows or hides the target-selection buttons and the coordinate and tolerance rows, so
        /// the target cannot be changed while a stakeout runs.
        /// </summary>
        private void SetStakeoutTargetVisible(bool visible)
        {
            pointSelect.Visibility = visible.GetVisblility();
            pointDefine.Visibility = visible.GetVisblility();
            pointNearMe.Visibility = visible.GetVisblility();

            northRow.Visibility = visible.GetVisblility();
            eastRow.Visibility = visible.GetVisblility();
            elevationRow.Visibility = visible.GetVisblility();
            toleranceRow.Visibility = visible.GetVisblility();
        }

        /// <summary>
        /// Start is visible exactly when End, End and Save, and Measure are hidden, and the
        /// reverse.
        /// </summary>
        private void SetStakeoutOperVissible(bool visible)
        {
            start.Visibility = visible.GetVisblility();
            end.Visibility = (!visible).GetVisblility();
            endAndSave.Visibility = (!visible).GetVisblility();
            measure.Visibility = (!visible).GetVisblility();
        }

        /// <summary>
        /// Switches between the position report and the navigation view. When showing, it picks the
        /// offset rows by guide type, and a guide type that is neither value leaves those four rows
        /// as they were. The vertical offset row always follows the visible flag.
        /// </summary>
        private void SetStakeoutDirectionVisible(bool visible)
        {
            if (visible)
            {
                if (guideType == StakeoutGuideType.offsetValues)
                {
                    toNorthRow.Visibility = visible.GetVisblility();
                    toEastRow.Visibility = visible.GetVisblility();
                    forwardBackwardRow.Visibility = (!visible).GetVisblility();
                    leftRightRow.Visibility = (!visible).GetVisblility();
                }
                else if (guideType == StakeoutGuideType.travelerArrow)
                {
                    toNorthRow.Visibility = (!visible).GetVisblility();
                    toEastRow.Visibility = (!visible).GetVisblility();
                    forwardBackwardRow.Visibility = visible.GetVisblility();
                    leftRightRow.Visibility = visible.GetVisblility();
                }
            }
            else
            {
                toNorthRow.Visibility = visible.GetVisblility();
                toEastRow.Visibility = visible.GetVisblility();
                forwardBackwardRow.Visibility = visible.GetVisblility();
                leftRightRow.Visibility = visible.GetVisblility();
            }
            toUpRow.Visibility = visible.GetVisblility();
            stakeoutNavigation.Visibility = visible.GetVisblility();
            positionLayout.Visibility = (!visible).GetVisblility();
        }

        /// <summary>
        /// Attaches the click handlers; DestroyEvents removes the same set.
        /// </summary>
        protected override void InitViews()
        {
            //Handle point
            pointSelect.Click += stakeoutPointList_Click;
            pointDefine.Click += stakeoutPointNew_Click;
            pointNearMe.Click += stakeoutPointNearMe_Click;

            //Start and end
            start.Click += stakeoutStart_Click;
            end.Click += stakeoutEnd_Click;
            endAndSave.Click += stakeoutEndAndSave_Click;

            //Measure point
            measure.Click += Measure_Click;
        }

        private void stakeoutPointList_Click(object sender, EventArgs e)
        {
            // Opens the point list in stakeout mode. The chosen job index comes back in
            // OnActivityResult under stakeout_point_select and reloads from there.
            AtomNavMethods.StartDataPointsActivity(this, new ViewPointsParam() { typeActivity = this.GetType(), viewPointsType = ViewPointsType.ViewFromStakeout }, AtomRequestCode.stakeout_point_select);
        }

        private void ClearStakeoutPointInfo()
        {
            pointName.Text = string.Empty;
            pointCode.Text = string.Empty;
            north.DistanceText = string.Empty;
            east.DistanceText = string.Empty;
            elevation.DistanceText = string.Empty;
        }

        /// <summary>
        /// Opens the define screen. The defined point comes back as JSON in OnActivityResult and
        /// goes through Define.
        /// </summary>
        private void stakeoutPointNew_Click(object sender, EventArgs e)
        {
            AtomNavMethods.StartDefinePointActivity(this, new DefineParam() { typeActivity = this.GetType() }, AtomRequestCode.stakeout_point_define);
        }

        /// <summary>
        /// Loads the job's points (except stakeout-sourced ones) in the default CRS. It then picks
        /// the one nearest the last reported position and reloads the batch from that job index.
        /// </summary>
        private void stakeoutPointNearMe_Click(object sender, EventArgs e)
        {
            try
            {
                var st = AtomTypeParseMethods.GetAllSourceTypeExcept(FeatureSourceType.Stakeout);

                // The very large count asks for every matching point at once, because the nearest
                // point can be anywhere in the job.
                PlateauService.dataService.ListPointsOfJobAsync(jobPoco, PlateauService.coordSysService.DefaultCrs,
                     FeatureFlag.ANY, st, 0, 100000000, SolutionType.ALL).ContinueWith((x) =>
                    {
                        if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion)
                        {
                            // The nearest point is computed only when points exist and a position
                            // has been reported; otherwise the dialog is closed and nothing
                            // changes.
                            if (x.Result != null && x.Result.Count > 0 && positionReportFragment.LastPoint != null)
                            {
                                currIndexInJob = GetNearestPoint(x.Result);
                                // progressShow is false because the dialog shown below is already
                                // open; ReloadPoints' continuation dismisses it.
                                ReloadPoints(currIndexInJob, false);
                            }
                            else
                            {
                                progress.Dismiss();
                            }
                        }
                        else
                        {
                            progress.Dismiss();
                        }
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                // Shown after the call starts. The continuation runs on the UI context, so it
                // cannot dismiss the dialog before this line has run.
                progress.Show();
            }
            catch (Exception ex)
            {
                if (progress.IsShowing)
                {
                    progress.Dismiss();
                }
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the index of the point with the smallest planar north/east distance to the last
        /// position; elevation is ignored. Ties keep the earlier point and an empty list returns 0.
        /// Example: from (N 10, E 10), points (13, 14) and (10, 12) are 5 and 2 away, so index 1 is
        /// returned.
        /// </summary>
        private int GetNearestPoint(System.Collections.Generic.List<PointPoco> points)
        {
            double minDis = Double.MaxValue;
            int index = 0;
            for (int i = 0; i < points.Count; i++)
            {
                var diff = Math.Sqrt(Math.Pow(positionReportFragment.LastPoint.North - points[i].North, 2) +
                     Math.Pow(positionReportFragment.LastPoint.East - points[i].East, 2));
                if (diff < minDis)
                {
                    minDis = diff;
                    index = i;
                }
            }
            return index;
        }

        /// <summary>
        /// Checks run in order: a position must be reporting, the job must have a coordinate
        /// system, all three target values must be numbers and the tolerance must be set. Each
        /// failure shows its own alert and leaves the layout unchanged.
        /// </summary>
        private void stakeoutStart_Click(object sender, EventArgs e)
        {
            try
            {
                BaseMiscMethods.HideKeyboard(this, CurrentFocus);

                if (!positionReportFragment.IsPosReporting)
                {
                    this.AlertOK(Resource.String.no_position);
                    return;
                }

                double east = 0, north = 0, elevation = 0;
                if (AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys))
                {
                    if (BaseValidateMethods.IsNullWhiteSpaceOrNaN(this.north.DistanceText) ||
                        BaseValidateMethods.IsNullWhiteSpaceOrNaN(this.east.DistanceText) ||
                        BaseValidateMethods.IsNullWhiteSpaceOrNaN(this.elevation.DistanceText))
                    {
                        this.AlertOK(Resource.String.invalid_stakeout_point);
                        return;
                    }

                    // The target is read back from the displayed text that LoadPoint filled with
                    // invariant-culture numbers, so a point loaded into the form is the one staked
                    // out.
                    east = this.east.DistanceText.DoubleParse();
                    north = this.north.DistanceText.DoubleParse();
                    elevation = this.elevation.DistanceText.DoubleParse();
                }
                else
                {
                    this.AlertOK(Resource.String.job_without_coordsys);
                    return;
                }

                if (BaseValidateMethods.IsNullWhiteSpaceOrNaN(this.tolerance.RangeText))
                {
                    this.AlertOK(Resource.String.invalid_stakeout_tolerance);
                    return;
                }

                /// Position Report
                /// Hide position layout, show stakeout navigation layout.
                SetStakeoutTargetVisible(false);
                // The layout switches before the service is called. The navigation view is then
                // visible, and the key handlers use that as their "running" check.
                SetStakeoutOperVissible(false);
                SetStakeoutDirectionVisible(true);

                // The navigation view gets the same target so it can compute the arrow and the
                // left/right and forward/backward distances.
                stakeoutNavigation.TargetPoint = new PointPoco()
                {
                    East = east,
                    North = north,
                    Elevation = elevation
                };

                /// Stakeout
                this.cancelTokenSrc = new CancellationTokenSource();
                // The stakeout call is not awaited; results arrive only through progressStakeout.
                // The tolerance text is divided by 100, so the default "3" is sent as 0.03.
                PlateauService.stakeoutService.StakeoutAsync(new double[] { east, north, elevation }, jobPoco.SinglePointOffset,
                    this.tolerance.RangeText.DoubleParse() / 100,
                    cancelTokenSrc.Token, progressStakeout);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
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
        /// Ends at once when the target was reached. Otherwise it first asks for confirmation, and
        /// the save flag is carried into EndStakeout either way.
        /// </summary>
        private void EndStakeoutHandler(bool save = false)
        {
            try
            {
                if (reached)
                {
                    EndStakeout(save);
                }
                else
                {
                    this.AlertConfirm(Resource.String.store, Resource.String.no_reached, () =>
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
        /// Restores the selection layout, cancels the running stakeout and clears the navigation
        /// points. With isQuit (back or home during stakeout) it stops there. Otherwise it can save
        /// the position and then moves to the next target.
        /// </summary>
        private void EndStakeout(bool save = false, bool isQuit = false)
        {
            //Show hide
            SetStakeoutTargetVisible(true);
            SetStakeoutOperVissible(true);
            SetStakeoutDirectionVisible(false);

            //Cancel stakeout task
            cancelTokenSrc.Cancel();

            //Update stakeout navigation.
            stakeoutNavigation.TargetPoint = null;
            // Clearing CurrentPoint also stops the progress handler from refreshing the
            // directional rows.
            stakeoutNavigation.CurrentPoint = null;

            if (isQuit)
            {
                return;
            }

            /// Save point if it is necessary
            if (save)
            {
                // Uses the fragment's last reported position as the stored point; the name and
                // code are confirmed in a dialog first.
                StakeoutSavePoint(positionReportFragment.LastPoint);
            }

            /// Reload points if necessary; a defined point is not in the job, so it does not step the job index
            if (currIndex >= pointList.Count || !definedPoints.Contains(pointList[currIndex]))
            {
                // Example: with a batch loaded from job index 10 and a defined point inserted at
                // currIndex 0, ending it leaves currIndexInJob at 10. Ending the next (job) point
                // raises it to 11.
                currIndexInJob++;
            }
            // When the batch is used up, the next batch is requested from currIndexInJob.
            // Otherwise the next entry in the current list is shown.
            currIndex++;
            if (currIndex < pointList.Count)
            {
                LoadPoint(currIndex);
            }
            else
            {
                ReloadPoints(currIndexInJob);
            }
        }

        /// <summary>
        /// Pre-fills the name with the target name plus "_stakeout" and the code with the target
        /// code. The user can edit both in the dialog before the point is stored.
        /// </summary>
        private void StakeoutSavePoint(PointPoco position)
        {
            try
            {
                position.Name = pointName.Text + "_stakeout";
                position.Code = pointCode.Text;

                var savedView = (TableLayout)this.LayoutInflater.Inflate(Resource.Layout.SavedPointLayout, null);

                var savePtName = savedView.FindViewById<EditText>(Resource.Id.savePtName);
                var savePtCode = savedView.FindViewById<EditText>(Resource.Id.savePtCode);

                savePtName.Text = position.Name;
                savePtCode.Text = position.Code;

                // The confirm callback trims the edited texts, saves the point and always returns
                // true, even after an error. The inflated views are disposed in finally on every
                // path.
                this.AlertCustomView(Resource.String.save_point, savedView, () =>
                {
                    try
                    {
                        //hide keyboard
                        BaseMiscMethods.HideKeyboard(this, savedView.WindowToken);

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
                        savedView.DisposeView();
                    }
                });
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Stops without saving when the trial point limit for the job is exceeded. Otherwise it
        /// fills the antenna height, offsets, source and dataset before storing.
        /// </summary>
        private void DoSavePoint(PointPoco position)
        {
            try
            {
                // IsPointNumberExceed receives the activity and the job; the save is skipped
                // whenever it returns true.
                if (AtomTrialMethods.IsPointNumberExceed(this, jobPoco))
                {
                    return;
                }

                //Get antenna
                position.AntennaHeight = PlateauService.antennaService.GetAntenna(PlateauService
                    .instrumentService.CurrentInstrumentSerie).antenna.AntennaHeight;

                // The stored offsets are the negated displayed deltas; for example, a shown north
                // offset of 0.12 is saved as -0.12.
                position.OffsetNorth = -this.toNorth.DistanceText.DoubleParse();
                position.OffsetEast = -this.toEast.DistanceText.DoubleParse();
                position.OffsetUp = -this.toUp.DistanceText.DoubleParse();

                // Marking the point as Stakeout keeps it out of later target lists, since both
                // loaders filter that source out.
                position.SourceType = FeatureSourceType.Stakeout;

                // The dataset is chosen by source type from the job's dataset list. The save
                // itself passes both the job CRS and the default CRS along with the grid flag.
                position.DataSetId = PlateauService.dataService.GetDatasetIdBySourceType(position.SourceType, jobPoco.DataSetList);

                //Save point
                if (!PlateauService.dataService.SavePoint(position, crs, PlateauService.coordSysService.DefaultCrs,
                    AtomValidateMethods.IsCoordSysExist(jobPoco.CoordSys)).Status.IsSuccess())
                {
                    this.AlertOK(Resource.String.savepoint_failed);
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        private void Measure_Click(object sender, EventArgs e)
        {
            // Opens a GNSS point survey in select mode; this activity has no result branch for
            // stakeout_point_measure.
            AtomNavMethods.StartSurveyGnssActivity(this, new SurveyGnssParam()
            {
                surveyType = SurveyGnssType.Point,
                purpose = SurveyPurpose.Select,
                typeActivity = this.GetType()
            }, AtomRequestCode.stakeout_point_measure);
        }

        /// <summary>
        /// Makes the point table and elevation row visible; called once the active job is known.
        /// </summary>
        private void UpdateStakeoutView()
        {
            pointLayout.Visibility = ViewStates.Visible;
            elevationRow.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Called from OnActivityResult with the point returned by the define screen.
        /// </summary>
        public void Define(PointPoco poco)
        {
            // A defined point is inserted at the current position in the loaded page and shown at
            // once. currIndexInJob is not changed, so the job index still refers to the job list.
            currIndex = Math.Min(currIndex, pointList.Count);
            // definedPoints is what EndStakeout checks to keep currIndexInJob unchanged for this
            // entry.
            definedPoints.Add(poco);
            pointList.Insert(currIndex, poco);
            LoadPoint(currIndex);
        }

        #region Navigation

        /// <summary>
        /// Opens the stakeout settings screen. The chosen guide type comes back under
        /// stakeout_settings.
        /// </summary>
        public void ShowStakeoutSettings(object sender, EventArgs e)
        {
            try
            {
                //New navigation param
                ActivityNavParam param = new ActivityNavParam();
                param.typeActivity = this.GetType();

                var newActivity = new Intent(this, typeof(StakeoutSettingsActivity));
                // ClearTop and SingleTop reuse an existing settings activity in the task instead
                // of stacking a second one.
                newActivity.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                newActivity.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(param));
                StartActivityForResult(newActivity, AtomRequestCode.stakeout_settings);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        public void ShowMap(object sender, EventArgs e)
        {
            try
            {
                //New navigation param
                MapParam param = new MapParam();
                // The map is centered on the last reported position; the value may be null if no
                // position has arrived yet.
                param.centerPoint = positionReportFragment.LastPoint;
                param.operationType = MapOperationType.ViewAll;

                var newActivity = new Intent(this, typeof(MapActivity));
                newActivity.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(param));

                newActivity.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);

                StartActivity(newActivity);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Each request code expects a JSON string under NavBackKey when the result is Ok. Other
        /// results or codes are ignored, and parse errors are logged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                if (requestCode == AtomRequestCode.stakeout_point_define)
                {
                    //Action if save point
                    if (resultCode == Result.Ok)
                    {
                        PointPoco poco = JsonConvert.DeserializeObject<PointPoco>(data.GetStringExtra(ConstValue.NavBackKey));
                        Define(poco);
                    }
                }
                else if (requestCode == AtomRequestCode.stakeout_point_select)
                {
                    //Action if select point
                    if (resultCode == Result.Ok)
                    {
                        // The returned value is a job index, so the batch is reloaded from that
                        // point in the job.
                        int index = JsonConvert.DeserializeObject<int>(data.GetStringExtra(ConstValue.NavBackKey));
                        ReloadPoints(index);
                    }
                }
                else if (requestCode == AtomRequestCode.stakeout_settings)
                {
                    //Action if select settings
                    if (resultCode == Result.Ok)
                    {
                        guideType = JsonConvert.DeserializeObject<StakeoutGuideType>(data.GetStringExtra(ConstValue.NavBackKey));

                        // A new guide type is applied to the rows at once only while a stakeout is
                        // running. Otherwise SetStakeoutDirectionVisible applies it at the next
                        // start.
                        if (this.stakeoutNavigation.Visibility == ViewStates.Visible)
                        {
                            if (guideType == StakeoutGuideType.travelerArrow)
                            {
                                forwardBackwardRow.Visibility = ViewStates.Visible;
                                leftRightRow.Visibility = ViewStates.Visible;
                                toNorthRow.Visibility = ViewStates.Gone;
                                toEastRow.Visibility = ViewStates.Gone;
                            }
                            else if (guideType == StakeoutGuideType.offsetValues)
                            {
                                forwardBackwardRow.Visibility = ViewStates.Gone;
                                leftRightRow.Visibility = ViewStates.Gone;
                                toNorthRow.Visibility = ViewStates.Visible;
                                toEastRow.Visibility = ViewStates.Visible;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        #endregion Navigation

        /// <summary>
        /// Shows the entry at index and makes it current; an index past the end is ignored and
        /// leaves currIndex unchanged.
        /// </summary>
        private void LoadPoint(int index)
        {
            try
            {
                // A negative index is not checked here and would throw, which the catch below
                // logs.
                if (index >= pointList.Count) return;

                currIndex = index;

                pointName.Text = pointList[index].Name;
                pointCode.Text = pointList[index].Code;
                north.DistanceText = pointList[index].North.ToString(CultureInfo.InvariantCulture);
                east.DistanceText = pointList[index].East.ToString(CultureInfo.InvariantCulture);
                elevation.DistanceText = pointList[index].Elevation.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the batch and asks for up to 200 points from the job position index, excluding
        /// stakeout-sourced points. On success it shows the first one.
        /// </summary>
        private void ReloadPoints(int index, bool progressShow = true)
        {
            // The job index is set before the query returns, so SaveJob stores the requested
            // position even if the load fails or comes back empty.
            currIndexInJob = index;

            pointList.Clear();

            PlateauService.dataService.ListPointsOfJobAsync(jobPoco, PlateauService.coordSysService.DefaultCrs,
              FeatureFlag.ANY, filterSource, index, 200, SolutionType.ALL).ContinueWith((x) =>
               {
                   // The dialog is dismissed whether or not the query succeeded, including when
                   // the caller did not show it.
                   progress.Dismiss();
                   if (x.IsCompleted && x.Status == TaskStatus.RanToCompletion && x.Result != null)
                   {
                       // On failure or a null result the list stays empty, and currIndex keeps its
                       // old value until a later LoadPoint.
                       pointList.AddRange(x.Result);

                       LoadPoint(0);
                   }
               }, TaskScheduler.FromCurrentSynchronizationContext());

            // Shown after the call starts. The continuation runs on the UI context, so it cannot
            // dismiss the dialog before this line.
            if (progressShow)
            {
                progress.Show();
            }
        }

        /// <summary>
        /// Stores the job position and tolerance so that InitConfig can restore both next time; a
        /// blank tolerance keeps the previously saved value.
        /// </summary>
        public void SaveJob()
        {
            if (jobPoco != null)
            {
                jobPoco.LastPointStakeoutIndex = currIndexInJob;

                //Save tolerence
                if (!string.IsNullOrWhiteSpace(tolerance.RangeText))
                {
                    jobPoco.LastTolerenceStakeout = tolerance.RangeText;
                }

                PlateauService.jobService.Save(jobPoco);
            }
        }

        #region OverrideEvent

        /// <summary>
        /// Home during a stakeout only ends it (no save, no advance) and stays on this screen.
        /// Otherwise the job is saved before the default home handling. Every item returns true.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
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

                return true;
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// During a stakeout, Back quits it without saving, Volume Down ends it and Volume Up ends
        /// and saves. Outside a stakeout, Volume Down starts one, while Back and Volume Up save
        /// state or fall through to the default handling.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    // Back while the navigation view is visible only ends the stakeout in quit
                    // mode and keeps the activity open.
                    if (stakeoutNavigation.Visibility == ViewStates.Visible)
                    {
                        EndStakeout(false, true);
                    }
                    else
                    {
                        // The job is saved before the default back handling, so the current
                        // position and tolerance are stored before leaving.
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
                        // Calls the Start handler directly, so all of its checks and alerts apply
                        // to the hardware key too.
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
                // True is returned for every key, including keys not handled above, so none reach
                // the default handling through this return value.
                return true;
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                return false;
            }
        }

        #endregion OverrideEvent
    }
}
