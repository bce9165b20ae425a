/*
 * Android fragment that lets a user pick a road, a station along it and a cross-section position
 * (centre, left edge, right edge or a custom offset). It computes that target's north, east and
 * elevation through PlateauService.roadService and then guides the user to it. Selection setters
 * drive recalculation: changing the road resets the station range and calls LoadPoint, and
 * changing the type or station also calls LoadPoint, which fills currPoint and the target fields.
 * Start hands the target and tolerance to stakeoutService.StakeoutAsync with a cancellation token.
 * Progress reports update the readouts and the reached flag on the UI thread. Ending cancels the
 * token, restores the input layout and can save the last reported position to the active job.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using System;
using System.Collections.Generic;
using Plateau = App.Droid.Utils.PlateauService;
using static Utils.Pcl.Methods.ValueParseMethods;
using Base.Droid.Methods;
using App.Droid.CustomViews;
using Base.Droid.CustomViews;
using Brimeto.Ems.Units;
using Brimeto.Ems.Cross;
using App.Droid.Methods;
using App.Droid.Utils;
using Newtonsoft.Json;
using Brimeto.Ems.Definition;
using App.Droid.License;
using System.Globalization;
using Base.Droid.Utils;
using static Base.Droid.Utils.ConstValue;

namespace App.Droid.Fragments
{
    /// <summary>
    /// RoadStakeoutFragment
    /// </summary>
    class RoadStakeoutFragment : AtomBaseFragment
    {
        //Controls
        private FrameLayout positionLayout;
        /// <summary>
        /// Navigation view whose visibility marks an active stakeout; IsStakouting and SetGuideType
        /// read it, and it supplies CurrentPoint and the left/right and forward/backward distances
        /// shown in progress updates.
        /// </summary>
        private StakeoutNavigation stakeoutNavigation;
        private ScrollView stakeoutLayout;
        private Spinner roadName;
        private ImageButton roadList;
        private Spinner roadType;
        /// <summary>
        /// Holds the chosen station; LoadStation sets its Min, Max, start value and step, and
        /// PositionCorrectionOffset reads Station from it.
        /// </summary>
        private StationEditText station;
        private ImageButton stationLeft;
        private ImageButton stationRight;
        /// <summary>
        /// Signed offset text used only for the custom type; InitConfig makes it non-focusable, so
        /// it changes only through the popup in stakeoutCustomOffset_Click, which checks it against
        /// the road widths.
        /// </summary>
        private DistanceEditText customOffset;
        private DistanceTextView stakeoutNorth;
        private DistanceTextView stakeoutEast;
        private DistanceTextView stakeoutElevation;
        /// <summary>
        /// Tolerance text; it defaults to "3", can be restored from the job, and is divided by 100
        /// when passed to StakeoutAsync, so 3 becomes 0.03.
        /// </summary>
        private RangeEditText tolerance;
        private TextView toRoadName;
        private StationTextView toRoadPillerStation;
        private TextView toRoadPillerType;
        private DistanceTextView toRoadPillerOffset;
        private StationTextView toRoadCurrentStation;
        private DistanceTextView toRoadOffsetStation;
        /// <summary>
        /// Remaining north, east and vertical differences written from each progress report;
        /// DoSavePoint reads them back and negates them as the saved point's offsets.
        /// </summary>
        private DistanceTextView toNorth;
        private DistanceTextView toEast;
        private DistanceTextView toUp;
        /// <summary>
        /// The left/right and forward/backward rows are shown for the Static_Direction guide type,
        /// and the north/east rows for Traffic_Lights.
        /// </summary>
        private TableRow leftRightRow;
        private TextView leftRightText;
        private DistanceTextView leftRight;
        private TableRow forwardBackwardRow;
        private TextView forwardBackwardText;
        private DistanceTextView forwardBackward;
        private Button start;
        private Button end;
        private Button endAndSave;
        private Button measure;
        //Controls
        private TableRow roadNameRow;
        private TableRow roadStationRow;
        private TableRow roadTypeRow;
        private TableRow customOffsetRow;
        private TableRow stakeoutNorthRow;
        private TableRow stakeoutEastRow;
        private TableRow stakeoutElevationRow;
        private TableRow stakeoutToleranceRow;
        /// <summary>
        /// Rows summarising the running target, filled in stakeoutStart_Click and shown only during
        /// a stakeout; toRoadNameRow is hidden in FindViews and none of the visibility methods
        /// shows it again.
        /// </summary>
        private TableRow toRoadNameRow;
        private TableRow toRoadPillerStationRow;
        private TableRow toRoadPillerTypeRow;
        private TableRow toRoadPillerOffsetRow;
        private TableRow toRoadCurrentStationeRow;
        private TableRow toRoadOffsetStationRow;
        private TableRow toNorthRow;
        private TableRow toEastRow;
        private TableRow toUpRow;

        //Adapters
        private ArrayAdapter<RoadPoco> stakeoutRoadAdapter;
        private ArrayAdapter<string> stakeoutRoadStationTypeAdapter;
        //Fragments
        private PositionReportFragment positionReportFragment;
        //Others
        private System.Progress<IStakeoutProgressInfo> progressStakeout;
        private ProgressDialog progress;
        /// <summary>
        /// Last Reached value from a progress report; it colours the readouts and decides whether
        /// ending a stakeout asks for confirmation first.
        /// </summary>
        private bool reached = false;
        private JobPoco jobPoco;
        /// <summary>
        /// Coordinate system used for position reports and saving: the job's grid system when one
        /// exists, otherwise the service default.
        /// </summary>
        private Brimeto.Ems.Lsi.ICrs crs;
        /// <summary>
        /// True when the active job has a coordinate system; passed to the position service, the
        /// report fragment and SavePoint.
        /// </summary>
        private bool isGridCoor;
        /// <summary>
        /// Target point from the most recent successful LoadPoint call.
        /// </summary>
        private PointPoco currPoint;
        /// <summary>
        /// Created anew for each stakeout start; cancelling it stops the running StakeoutAsync when
        /// ending or tearing down.
        /// </summary>
        private System.Threading.CancellationTokenSource cancelTokenSrc;
        /// <summary>
        /// Guide type read from stakeoutService in InitConfig or set through SetGuideType; it
        /// decides which direction rows SetStakeoutDirectionVisible shows.
        /// </summary>
        private StakeoutGuideType guideType;
        /// <summary>
        /// Signed cross-section offset of the current target, set as a side effect of
        /// PositionCorrectionOffset: negative for left, positive for right, 0 for centre;
        /// stakeoutStart_Click shows it as the target offset.
        /// </summary>
        private double offset = 0d;

        private List<PointCode> pointCodeItems = new List<PointCode>();
        /// <summary>
        /// PointCodeItems
        /// </summary>
        public List<PointCode> PointCodeItems
        {
            get { return pointCodeItems; }
            set { pointCodeItems = value; }
        }
        private PointCode selectedPointCodeItems;
        /// <summary>
        /// SelectedPointCodeItems
        /// </summary>
        public PointCode SelectedPointCodeItems
        {
            get { return selectedPointCodeItems; }
            set { selectedPointCodeItems = value; }
        }
        //RoadPoint
        List<RoadPoco> stakeoutRoadItems = new List<RoadPoco>();
        /// <summary>
        /// StakeoutRoadItems
        /// </summary>
        public List<RoadPoco> StakeoutRoadItems
        {
            get { return stakeoutRoadItems; }
            set { stakeoutRoadItems = value; }
        }
        private RoadPoco selectedStakeoutRoadItem;
        /// <summary>
        /// SelectedStakeoutRoadItem
        /// </summary>
        public RoadPoco SelectedStakeoutRoadItem
        {
            set
            {
                // The selection is stored only if the spinner accepts the index. LoadStation runs
                // before LoadPoint because it resets the station to the road's start and
                // PositionCorrectionOffset reads that station; reversed, the target would be
                // computed at the previous road's station.
                if (roadName.SetSpinnerSelection(StakeoutRoadItems.GetConstIndex(value)))
                {
                    selectedStakeoutRoadItem = value;
                    LoadStation();
                    LoadPoint();
                }
            }
            get { return selectedStakeoutRoadItem; }
        }
        //RoadStationType
        List<string> stakeoutRoadStationTypeItems = new List<string>();
        public List<string> StakeoutRoadStationTypeItems
        {
            set { stakeoutRoadStationTypeItems = value; }
            get { return stakeoutRoadStationTypeItems; }
        }

        private string selectedStakeoutRoadStationTypeItem;
        public string SelectedStakeoutRoadStationTypeItem
        {
            set
            {
                // A non-centre type needs both the left and right transverse lists to hold at
                // least one entry. Because the centre comparison comes first, selecting centre
                // never reads the road, which lets InitFields select centre before any road is
                // loaded.
                if (!value.Equals(Resources.GetString(Resource.String.text_road_center)) && (
                    SelectedStakeoutRoadItem.RoadInfo.listLeftTranverseItems == null ||
                    SelectedStakeoutRoadItem.RoadInfo.listLeftTranverseItems.Count == 0 ||
                    SelectedStakeoutRoadItem.RoadInfo.listRightTranverseItems == null ||
                    SelectedStakeoutRoadItem.RoadInfo.listRightTranverseItems.Count == 0))
                {
                    // On rejection the spinner is put back on the previous type, an alert is shown
                    // and the stored type stays unchanged.
                    roadType.SetSpinnerSelection(StakeoutRoadStationTypeItems.GetConstIndex(SelectedStakeoutRoadStationTypeItem));
                    context.AlertOK(Resource.String.text_null_tranverse);
                    return;
                }

                if (roadType.SetSpinnerSelection(StakeoutRoadStationTypeItems.GetConstIndex(value)))
                {
                    selectedStakeoutRoadStationTypeItem = value;
                    // The custom offset row is shown only for the custom type; LoadPoint then
                    // recomputes the target for the new type.
                    if (selectedStakeoutRoadStationTypeItem.Equals(Resources.GetString(Resource.String.text_road_custom)))
                    {
                        customOffsetRow.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        customOffsetRow.Visibility = ViewStates.Gone;
                    }
                    LoadPoint();
                }
            }
            get { return selectedStakeoutRoadStationTypeItem; }
        }

        /// <summary>
        /// PositionCorrectionOffset
        /// </summary>
        private PointPoco PositionCorrectionOffset()
        {
            // Takes the centreline point at the chosen station and, for a left, right or custom
            // type, shifts it sideways with CalcOffsetPillar. Both road results are read by
            // position: 0 north, 1 east, 2 elevation, and for the centre call 3 azimuth.
            double[] doubleArrayOffset = new double[3];
            //stakeout road point centreline
            PointPoco stakeoutCentre = new PointPoco();
            double[] doubleArrayStakeCentre = PlateauService.roadService.CalcRoadStationCentralPillar(SelectedStakeoutRoadItem, station.Station);
            stakeoutCentre.North = doubleArrayStakeCentre[0];
            stakeoutCentre.East = doubleArrayStakeCentre[1];
            stakeoutCentre.Elevation = doubleArrayStakeCentre[2];
            stakeoutCentre.Azimuth = doubleArrayStakeCentre[3];
            // A NaN elevation at the centreline is passed on as hasElevation false, so
            // CalcOffsetPillar is told the centreline has no elevation.
            bool hasElevation = !double.IsNaN(doubleArrayStakeCentre[2]);
            //stakeout
            if (SelectedStakeoutRoadStationTypeItem.Equals(Resources.GetString(Resource.String.text_road_left)))
            {
                // Left uses the negated left width and right the positive right width; with a left
                // width of 3.5 the offset is -3.5 and the target lies 3.5 left of the centreline.
                offset = -PlateauService.roadService.GetRoadWidth(SelectedStakeoutRoadItem, true);
                doubleArrayOffset = PlateauService.roadService.CalcOffsetPillar(SelectedStakeoutRoadItem, stakeoutCentre, offset, hasElevation);
            }
            else if (SelectedStakeoutRoadStationTypeItem.Equals(Resources.GetString(Resource.String.text_road_right)))
            {
                offset = PlateauService.roadService.GetRoadWidth(SelectedStakeoutRoadItem, false);
                doubleArrayOffset = PlateauService.roadService.CalcOffsetPillar(SelectedStakeoutRoadItem, stakeoutCentre, offset, hasElevation);
            }
            else if (SelectedStakeoutRoadStationTypeItem.Equals(Resources.GetString(Resource.String.text_road_custom)))
            {
                // A custom value that parses to NaN or 0 yields the centreline point unchanged,
                // while offset keeps that parsed value.
                offset = customOffset.DistanceText.DoubleParse();
                if (double.IsNaN(offset) || offset == 0) { return stakeoutCentre; }
                doubleArrayOffset = PlateauService.roadService.CalcOffsetPillar(SelectedStakeoutRoadItem, stakeoutCentre, offset, hasElevation);
            }
            else
            {
                // center by default
                offset = 0;
                return stakeoutCentre;
            }

            // Only the coordinates are replaced; Azimuth keeps the centreline value.
            stakeoutCentre.North = doubleArrayOffset[0];
            stakeoutCentre.East = doubleArrayOffset[1];
            stakeoutCentre.Elevation = doubleArrayOffset[2];

            return stakeoutCentre;
        }

        private void LoadPoint()
        {
            try
            {
                // Without a selected road there is nothing to compute, so the fields keep their
                // old text. An exception from the road calculation is logged and leaves currPoint
                // and the fields unchanged.
                if (SelectedStakeoutRoadItem == null)
                {
                    return;
                }
                currPoint = PositionCorrectionOffset();
                // Values are written with the invariant culture, so the decimal separator is a dot
                // whatever the device locale.
                stakeoutNorth.DistanceText = currPoint.North.ToString(CultureInfo.InvariantCulture);
                stakeoutEast.DistanceText = currPoint.East.ToString(CultureInfo.InvariantCulture);
                stakeoutElevation.DistanceText = currPoint.Elevation.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the guide type and swaps the direction rows at once only while a stakeout is
        /// running; otherwise the stored type takes effect at the next start through
        /// SetStakeoutDirectionVisible. The up row is not touched.
        /// </summary>
        public void SetGuideType(StakeoutGuideType guideType)
        {
            this.guideType = guideType;
            if (stakeoutNavigation.Visibility == ViewStates.Visible)
            {
                if (guideType == StakeoutGuideType.Static_Direction)
                {
                    forwardBackwardRow.Visibility = ViewStates.Visible;
                    leftRightRow.Visibility = ViewStates.Visible;
                    toNorthRow.Visibility = ViewStates.Gone;
                    toEastRow.Visibility = ViewStates.Gone;
                }
                else if (guideType == StakeoutGuideType.Traffic_Lights)
                {
                    forwardBackwardRow.Visibility = ViewStates.Gone;
                    leftRightRow.Visibility = ViewStates.Gone;
                    toNorthRow.Visibility = ViewStates.Visible;
                    toEastRow.Visibility = ViewStates.Visible;
                }
            }
        }

        public void ShowMap()
        {
            try
            {
                // Opens the map in view-all mode centred on the report fragment's last position;
                // the parameters travel as JSON under NavToKey.
                var vp = new MapParam
                {
                    centerPoint = positionReportFragment.LastPoint,
                    operationType = MapOperationType.ViewAll,
                };
                var nav = new Intent(context, typeof(Activities.MapActivity));
                nav.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(vp));
                nav.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                StartActivity(nav);
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// True while the navigation view is visible, which SetStakeoutDirectionVisible(true) sets
        /// at start and SetStakeoutDirectionVisible(false) clears at end.
        /// </summary>
        public bool IsStakouting
        {
            get { return stakeoutNavigation.Visibility == ViewStates.Visible; }
        }

        /// <summary>
        /// Persists the active job, first copying the tolerance text when it is not blank so the
        /// next InitConfig can restore it.
        /// </summary>
        public void SaveJob()
        {
            if (jobPoco != null)
            {
                if (!string.IsNullOrWhiteSpace(tolerance.RangeText))
                {
                    jobPoco.LastTolerenceStakeout = tolerance.RangeText;
                }
                PlateauService.jobService.Save(jobPoco);
            }
        }

        #region "Fragment"
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reloads the active job on every resume, so later starts and saves use the job active
            // at that moment.
            jobPoco = PlateauService.jobService.GetActiveJob();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                // The roads list returns the picked road's NamePoco; it is selected as in the spinner.
                if (requestCode == AtomRequestCode.survey_stakeout_road_list && resultCode == Result.Ok)
                {
                    // NavBackKey holds the chosen road as JSON; List.Find returns the first road
                    // whose Name matches, so with duplicate names the earliest is chosen, and the
                    // setter then reloads station and target.
                    NamePoco road = JsonConvert.DeserializeObject<NamePoco>(data.GetStringExtra(NavBackKey));
                    SelectedStakeoutRoadItem = StakeoutRoadItems.Find(x => x.Name == road.Name);
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        protected override void DestroyEvents()
        {
            // Removes each handler subscribed in InitViews and InitConfig; the null checks cover
            // teardown after setup stopped before a view or the progress object was created.
            if (progressStakeout != null)
            { progressStakeout.ProgressChanged -= ProgressStakeout_ProgressChanged; }
            if (roadName != null)
            { roadName.ItemSelected -= stakeoutPointName_ItemSelected; }
            if (station != null)
            { station.Finish_Action -= stakeoutRoadStation_Finish_Action; }
            if (stationLeft != null)
            { stationLeft.Click -= stakeoutRoadStationLeft_Click; }
            if (stationRight != null)
            { stationRight.Click -= stakeoutRoadStationRight_Click; }
            if (roadType != null)
            { roadType.ItemSelected -= stakeoutPointType_ItemSelected; }
            if (roadList != null)
            { roadList.Click -= stakeoutRoadList_Click; }
            if (customOffset != null)
            { customOffset.Click -= stakeoutCustomOffset_Click; }
            if (start != null)
            { start.Click -= stakeoutStart_Click; }
            if (end != null)
            { end.Click -= stakeoutEnd_Click; }
            if (endAndSave != null)
            { endAndSave.Click -= stakeoutEndAndSave_Click; }
            if (measure != null)
            { measure.Click -= Measure_Click; }
        }

        protected override void DestroyObjects()
        {
            // Dismisses the loading dialog and cancels any stakeout still running, then releases
            // both spinner adapters.
            if (progress != null)
            { progress.Dismiss(); }
            if (cancelTokenSrc != null)
            { cancelTokenSrc.Cancel(); }
            stakeoutRoadAdapter.DisposeAdapter();
            stakeoutRoadStationTypeAdapter.DisposeAdapter();
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.layout_atom_stakeout_road, container, false);
        }

        /// <summary>
        /// Creates positionReportFragment ahead of base.Initialize; FindViews and InitConfig
        /// dereference it, so it has to exist before they run.
        /// </summary>
        protected override void Initialize()
        {
            InitPositionReport();
            base.Initialize();
        }

        /// <summary>
        /// InitPositionReport
        /// </summary>
        private void InitPositionReport()
        {
            // The report fragment is created and placed into the frame only when the layout
            // contains that frame.
            positionLayout = viewList.FindViewById<FrameLayout>(Resource.Id.layout_atom_add_position_id, view);
            if (positionLayout != null)
            {
                positionReportFragment = new PositionReportFragment();
                var ft = FragmentManager.BeginTransaction();
                ft.Replace(Resource.Id.layout_atom_add_position_id, positionReportFragment);
                ft.Commit();
            }
        }

        /// <summary>
        /// Each spinner gets an ArrayAdapter over its backing list here, which InitFields and
        /// InitRoads depend on when they fill those lists.
        /// </summary>
        protected override void FindViews()
        {
            stakeoutNavigation = viewList.FindViewById<StakeoutNavigation>(Resource.Id.stakeoutNavigation_Cp, view);
            // The report fragment is given the navigation view so both work with the same
            // instance.
            positionReportFragment.StakeoutNavigation = stakeoutNavigation;
            stakeoutLayout = viewList.FindViewById<ScrollView>(Resource.Id.stakeoutLayout_Id, view);
            //road row
            roadNameRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutRoadNameRow_Id, view);
            roadName = viewList.FindViewById<Spinner>(Resource.Id.stakeoutRoadName_Id, view);
            stakeoutRoadAdapter = new ArrayAdapter<RoadPoco>(context, Resource.Layout.layout_survey_spinner_perform, StakeoutRoadItems);
            stakeoutRoadAdapter.SetDropDownViewResource(Resource.Layout.layout_survey_spinner_dropdown);
            roadName.Adapter = stakeoutRoadAdapter;
            roadName.DropDownWidth = AtomConst.DropDownListWidth;
            roadList = viewList.FindViewById<ImageButton>(Resource.Id.stakeoutRoadList_Id, view);
            //road station row
            roadStationRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutRoadStationRow_Id, view);
            station = viewList.FindViewById<StationEditText>(Resource.Id.stakeoutStation_Id, view);
            stationLeft = viewList.FindViewById<ImageButton>(Resource.Id.stakeoutStationLeft_Id, view);
            stationRight = viewList.FindViewById<ImageButton>(Resource.Id.stakeoutStationRight_Id, view);
            //road type row
            roadTypeRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutRoadTypeRow_Id, view);
            roadType = viewList.FindViewById<Spinner>(Resource.Id.stakeoutRoadType_Id, view);
            stakeoutRoadStationTypeAdapter = new ArrayAdapter<string>(context, Resource.Layout.layout_survey_spinner_perform, StakeoutRoadStationTypeItems);
            stakeoutRoadStationTypeAdapter.SetDropDownViewResource(Resource.Layout.layout_survey_spinner_dropdown);
            roadType.Adapter = stakeoutRoadStationTypeAdapter;
            roadType.DropDownWidth = AtomConst.DropDownListWidth;
            //custom offset row
            customOffsetRow = viewList.FindViewById<TableRow>(Resource.Id.roadCustomOffsetRow_Id, view);
            customOffset = viewList.FindViewById<DistanceEditText>(Resource.Id.roadCustomOffset_Id, view);
            //target point
            stakeoutNorthRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutNorthRow_Id, view);
            stakeoutNorth = viewList.FindViewById<DistanceTextView>(Resource.Id.stakeoutNorth_Id, view);
            stakeoutEastRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutEastRow_Id, view);
            stakeoutEast = viewList.FindViewById<DistanceTextView>(Resource.Id.stakeoutEast_Id, view);
            stakeoutElevationRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutElevationRow_Id, view);
            stakeoutElevation = viewList.FindViewById<DistanceTextView>(Resource.Id.stakeoutElevation_Id, view);
            //tolerance
            stakeoutToleranceRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutToleranceRow_Id, view);
            tolerance = viewList.FindViewById<RangeEditText>(Resource.Id.stakeoutTolerance_Id, view);
            // Default tolerance; InitConfig overwrites it with the job's last saved tolerance when
            // there is one.
            tolerance.RangeText = "3";
            //to point (road r)
            toRoadNameRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadNameRow_Id, view);
            toRoadNameRow.Visibility = ViewStates.Gone;
            toRoadName = viewList.FindViewById<TextView>(Resource.Id.toRoadName_Id, view);
            toRoadPillerStationRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadPillerStationRow_Id, view);
            toRoadPillerStation = viewList.FindViewById<StationTextView>(Resource.Id.toRoadPillerStation_Id, view);
            toRoadPillerTypeRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadPillerTypeRow_Id, view);
            toRoadPillerType = viewList.FindViewById<TextView>(Resource.Id.toRoadPillerType_Id, view);
            toRoadPillerOffsetRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadPillerOffsetRow_Id, view);
            toRoadPillerOffset = viewList.FindViewById<DistanceTextView>(Resource.Id.toRoadPillerOffset_Id, view);
            toRoadCurrentStationeRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadCurrentStationeRow_Id, view);
            toRoadCurrentStation = viewList.FindViewById<StationTextView>(Resource.Id.toRoadCurrentStation_Id, view);
            toRoadOffsetStationRow = viewList.FindViewById<TableRow>(Resource.Id.toRoadOffsetStationRow_Id, view);
            toRoadOffsetStation = viewList.FindViewById<DistanceTextView>(Resource.Id.toRoadOffsetStation_Id, view);
            //to point north & east & up
            toNorthRow = viewList.FindViewById<TableRow>(Resource.Id.toNorthRow_Id, view);
            toNorth = viewList.FindViewById<DistanceTextView>(Resource.Id.toNorth_Id, view);
            toEastRow = viewList.FindViewById<TableRow>(Resource.Id.toEastRow_Id, view);
            toEast = viewList.FindViewById<DistanceTextView>(Resource.Id.toEast_Id, view);
            toUpRow = viewList.FindViewById<TableRow>(Resource.Id.toUpRow_Id, view);
            toUp = viewList.FindViewById<DistanceTextView>(Resource.Id.toUp_Id, view);
            //to point left right
            leftRightRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutLeftRightRow_Id, view);
            leftRightText = viewList.FindViewById<TextView>(Resource.Id.stakeoutLeftRightText_Id, view);
            leftRight = viewList.FindViewById<DistanceTextView>(Resource.Id.stakeoutLeftRight_Id, view);
            //to point forward backward
            forwardBackwardRow = viewList.FindViewById<TableRow>(Resource.Id.stakeoutForwardBackwardRow_Id, view);
            forwardBackwardText = viewList.FindViewById<TextView>(Resource.Id.stakeoutForwardBackwardText_Id, view);
            forwardBackward = viewList.FindViewById<DistanceTextView>(Resource.Id.stakeoutForwardBackward_Id, view);
            //Button
            start = viewList.FindViewById<Button>(Resource.Id.stakeoutStart_Id, view);
            end = viewList.FindViewById<Button>(Resource.Id.stakeoutEnd_Id, view);
            endAndSave = viewList.FindViewById<Button>(Resource.Id.stakeoutEndAndSave_Id, view);
            measure = viewList.FindViewById<Button>(Resource.Id.stakeoutMeasure_Id, view);

            //init visiblity
            SetStakeoutInitialVisible();
        }

        /// <summary>
        /// Fills the type spinner in a fixed order (centre, left, right, custom), then selects
        /// centre, whose setter also hides the custom offset row. Items are matched by their
        /// localised text, so the setters compare against the same resource strings.
        /// </summary>
        protected override void InitFields()
        {
            progress = context.GetProgress(Resource.String.text_loading_data);
            //Road Station Type
            StakeoutRoadStationTypeItems.CollectionViewClear(stakeoutRoadStationTypeAdapter);
            StakeoutRoadStationTypeItems.CollectionViewAdd(stakeoutRoadStationTypeAdapter, Resources.GetString(Resource.String.text_road_center));
            StakeoutRoadStationTypeItems.CollectionViewAdd(stakeoutRoadStationTypeAdapter, Resources.GetString(Resource.String.text_road_left));
            StakeoutRoadStationTypeItems.CollectionViewAdd(stakeoutRoadStationTypeAdapter, Resources.GetString(Resource.String.text_road_right));
            StakeoutRoadStationTypeItems.CollectionViewAdd(stakeoutRoadStationTypeAdapter, Resources.GetString(Resource.String.text_road_custom));
            SelectedStakeoutRoadStationTypeItem = Resources.GetString(Resource.String.text_road_center);
        }

        /// <summary>
        /// Without an active job no coordinate system is set and no roads are loaded. With one, a
        /// job coordinate system is loaded from coordSysService and registered with the position
        /// service, and a horizontal adjustment rotates the navigation view by its rotation
        /// converted from radians to degrees.
        /// </summary>
        protected override void InitConfig()
        {
            try
            {
                guideType = PlateauService.stakeoutService.GetGuideType();
                progressStakeout = new System.Progress<IStakeoutProgressInfo>();
                progressStakeout.ProgressChanged += ProgressStakeout_ProgressChanged;
                jobPoco = PlateauService.jobService.GetActiveJob();
                if (jobPoco != null)
                {
                    isGridCoor = jobPoco.CoordSys.IsCoordSysExist();
                    if (isGridCoor)
                    {
                        crs = PlateauService.coordSysService.GetCoordSys(jobPoco.CoordSys.SystemName, jobPoco.CoordSys.ZoneName);
                        PlateauService.positionService.SetSpatialReference(crs, isGridCoor);
                        if (crs.HorizAdjustment != Brimeto.Ems.Lsi.HorizontalAdjustment.None)
                        {
                            stakeoutNavigation.RotateAngle = Radian.ToDegree(crs.HorizAdjustment.Rotation.Value);
                        }
                    }
                    else
                    {
                        crs = PlateauService.coordSysService.DefaultCrs;
                    }
                    // The report fragment receives the same coordinate settings and the job's
                    // single-point offset before roads are loaded.
                    positionReportFragment.IsGridCoor = (isGridCoor);
                    positionReportFragment.Crs = (crs);
                    positionReportFragment.SinglePointOffset = (jobPoco.SinglePointOffset);
                    //Road Stations
                    InitRoads();
                    // InitRoads has already selected the first road, setting the station range and
                    // computing the first target; the target rows are then shown and the custom
                    // offset starts at 0.
                    SetStakeoutTargetVisible(true);
                    customOffset.Focusable = false;
                    customOffset.DistanceText = "0";
                    if (!string.IsNullOrWhiteSpace(jobPoco.LastTolerenceStakeout))
                    {
                        tolerance.RangeText = jobPoco.LastTolerenceStakeout;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure a loading dialog that is showing is closed before logging.
                if (progress != null && progress.IsShowing)
                {
                    progress.Dismiss();
                }
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Ignores reports after disposal and posts view updates to the UI thread through the
        /// activity; with no attached activity the report is dropped.
        /// </summary>
        private void ProgressStakeout_ProgressChanged(object sender, IStakeoutProgressInfo e)
        {
            if (isDisposed)
            {
                return;
            }
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    try
                    {
                        reached = e.Reached;
                        //2.1 Show east, north, up difference
                        toNorth.DistanceText = e.GridYOffset.ToString(CultureInfo.InvariantCulture);
                        toEast.DistanceText = e.GridXOffset.ToString(CultureInfo.InvariantCulture);
                        toUp.DistanceText = e.VertOffset.ToString(CultureInfo.InvariantCulture);
                        //2.2 Show +/- Station  +/- Offset
                        if (stakeoutNavigation.CurrentPoint != null)
                        {
                            double[] currentStationOffset;
                            double[] currentCoord = new double[] { stakeoutNavigation.CurrentPoint.North, stakeoutNavigation.CurrentPoint.East };
                            // The current north and east are given to the road service to get the
                            // station and offset on the selected road; when it returns false both
                            // fields are blanked.
                            if (PlateauService.roadService.GetStationAndOffsetByPoint(SelectedStakeoutRoadItem, currentCoord, out currentStationOffset))
                            {
                                toRoadCurrentStation.DistanceText = currentStationOffset[0].ToString(CultureInfo.InvariantCulture);
                                toRoadOffsetStation.DistanceText = currentStationOffset[1].ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                toRoadCurrentStation.DistanceText = "";
                                toRoadOffsetStation.DistanceText = "";
                            }

                            //2.3 Show Left/Right
                            if (stakeoutNavigation.LeftRightDistance >= 0)
                            {
                                leftRightText.Text = Resources.GetString(Resource.String.text_left_to);
                                leftRight.DistanceText = stakeoutNavigation.LeftRightDistance.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                leftRightText.Text = Resources.GetString(Resource.String.text_right_to);
                                leftRight.DistanceText = (-stakeoutNavigation.LeftRightDistance).ToString(CultureInfo.InvariantCulture);
                            }
                            //2.4 Show Forward/Backward
                            if (stakeoutNavigation.ForwardBackwardDistance >= 0)
                            {
                                forwardBackwardText.Text = Resources.GetString(Resource.String.text_forward_to);
                                forwardBackward.DistanceText = stakeoutNavigation.ForwardBackwardDistance.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                forwardBackwardText.Text = Resources.GetString(Resource.String.text_backward_to);
                                forwardBackward.DistanceText = (-stakeoutNavigation.ForwardBackwardDistance).ToString(CultureInfo.InvariantCulture);
                            }
                        }

                        //3 If reach, change the direction numbers colors
                        if (reached)
                        {
                            SetStakeoutDirectionColor(Color.Rgb(102, 153, 0));//Color.Green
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
        }

        /// <summary>
        /// InitRoads
        /// </summary>
        private void InitRoads()
        {
            StakeoutRoadItems.CollectionViewClear(stakeoutRoadAdapter);
            List<RoadPoco> addRoadInfos = PlateauService.roadService.ListRoadInfo();
            if (addRoadInfos != null && addRoadInfos.Count > 0)
            {
                StakeoutRoadItems.CollectionViewAddRange(stakeoutRoadAdapter, addRoadInfos);
                SelectedStakeoutRoadItem = StakeoutRoadItems[0];
            }
        }

        private void LoadStation()
        {
            // Limits the station editor to the road's start and end stations, puts it on the start
            // station and sets its step to the road's interval.
            double maxStation = SelectedStakeoutRoadItem.endRoadStation;

            station.Min = SelectedStakeoutRoadItem.startRoadStation;
            station.Max = maxStation;
            station.Station = SelectedStakeoutRoadItem.startRoadStation;
            station.Inteval = SelectedStakeoutRoadItem.intervalDistance;
        }

        /// <summary>
        /// Sets the pre-stakeout state: input form shown, every guidance row and the navigation
        /// view hidden, and start as the only operation button shown.
        /// </summary>
        private void SetStakeoutInitialVisible()
        {
            stakeoutLayout.Visibility = ViewStates.Visible;
            toRoadPillerStationRow.Visibility = ViewStates.Gone;
            toRoadPillerTypeRow.Visibility = ViewStates.Gone;
            toRoadPillerOffsetRow.Visibility = ViewStates.Gone;
            toRoadCurrentStationeRow.Visibility = ViewStates.Gone;
            toRoadOffsetStationRow.Visibility = ViewStates.Gone;
            toNorthRow.Visibility = ViewStates.Gone;
            toEastRow.Visibility = ViewStates.Gone;
            toUpRow.Visibility = ViewStates.Gone;
            leftRightRow.Visibility = ViewStates.Gone;
            forwardBackwardRow.Visibility = ViewStates.Gone;
            stakeoutNavigation.Visibility = ViewStates.Gone;
            start.Visibility = ViewStates.Visible;
            end.Visibility = ViewStates.Gone;
            endAndSave.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Shows or hides the computed target and tolerance rows together.
        /// </summary>
        private void SetStakeoutTargetVisible(bool visible)
        {
            stakeoutNorthRow.Visibility = visible.GetVisblility();
            stakeoutEastRow.Visibility = visible.GetVisblility();
            stakeoutElevationRow.Visibility = visible.GetVisblility();
            stakeoutToleranceRow.Visibility = visible.GetVisblility();
        }

        /// <summary>
        /// true shows only start; false hides start and shows end, end-and-save and measure.
        /// </summary>
        private void SetStakeoutOperVissible(bool visible)
        {
            start.Visibility = visible.GetVisblility();
            end.Visibility = (!visible).GetVisblility();
            endAndSave.Visibility = (!visible).GetVisblility();
            measure.Visibility = (!visible).GetVisblility();
        }

        /// <summary>
        /// Switches between the input form and the guidance view. When showing, Traffic_Lights
        /// picks the north/east rows and Static_Direction the left/right and forward/backward rows,
        /// and any other type leaves those four rows as they were; when hiding, all four are
        /// hidden.
        /// </summary>
        private void SetStakeoutDirectionVisible(bool visible)
        {
            if (visible)
            {
                if (guideType == StakeoutGuideType.Traffic_Lights)
                {
                    toNorthRow.Visibility = visible.GetVisblility();
                    toEastRow.Visibility = visible.GetVisblility();
                    forwardBackwardRow.Visibility = (!visible).GetVisblility();
                    leftRightRow.Visibility = (!visible).GetVisblility();
                }
                else if (guideType == StakeoutGuideType.Static_Direction)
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
            toRoadPillerStationRow.Visibility = visible.GetVisblility();
            toRoadPillerTypeRow.Visibility = visible.GetVisblility();
            toRoadPillerOffsetRow.Visibility = visible.GetVisblility();
            toRoadCurrentStationeRow.Visibility = visible.GetVisblility();
            toRoadOffsetStationRow.Visibility = visible.GetVisblility();
            toUpRow.Visibility = visible.GetVisblility();
            stakeoutNavigation.Visibility = visible.GetVisblility();
            stakeoutNavigation.Visibility = visible.GetVisblility();
            // The position report frame and the input rows take the opposite visibility, and the
            // custom offset row comes back only when the custom type is selected.
            positionLayout.Visibility = (!visible).GetVisblility();

            roadNameRow.Visibility = (!visible).GetVisblility();
            roadStationRow.Visibility = (!visible).GetVisblility();
            roadTypeRow.Visibility = (!visible).GetVisblility();
            customOffsetRow.Visibility = (!visible && SelectedStakeoutRoadStationTypeItem == Resources.GetString(Resource.String.text_road_custom)).GetVisblility();
        }

        /// <summary>
        /// Applies one colour to all five distance readouts.
        /// </summary>
        private void SetStakeoutDirectionColor(Color color)
        {
            toNorth.SetTextColor(color);
            toEast.SetTextColor(color);
            toUp.SetTextColor(color);
            leftRight.SetTextColor(color);
            forwardBackward.SetTextColor(color);
        }

        /// <summary>
        /// Subscribes every control handler; DestroyEvents removes the same set.
        /// </summary>
        protected override void InitViews()
        {
            roadName.ItemSelected += stakeoutPointName_ItemSelected;
            roadType.ItemSelected += stakeoutPointType_ItemSelected;
            roadList.Click += stakeoutRoadList_Click;
            start.Click += stakeoutStart_Click;
            end.Click += stakeoutEnd_Click;
            endAndSave.Click += stakeoutEndAndSave_Click;
            measure.Click += Measure_Click;
            station.Finish_Action += stakeoutRoadStation_Finish_Action;
            stationLeft.Click += stakeoutRoadStationLeft_Click;
            stationRight.Click += stakeoutRoadStationRight_Click;
            customOffset.Click += stakeoutCustomOffset_Click;
        }

        /// <summary>
        /// Edits the custom offset in a popup whose field accepts signed decimals, since the offset
        /// field itself is not focusable.
        /// </summary>
        private void stakeoutCustomOffset_Click(object sender, EventArgs e)
        {
            var inputOffset = (EditText)inflater.Inflate(Resource.Layout.layout_atom_input_standard, null);
            inputOffset.Text = customOffset.DistanceText;
            inputOffset.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal | Android.Text.InputTypes.NumberFlagSigned;
            //show popup
            context.AlertCustomView(Resource.String.text_input, inputOffset, () =>
            {
                context.HideKeyboard(inputOffset.WindowToken);
                // A value outside the road width is rejected, and returning false keeps the popup
                // open with the field offset unchanged. The left bound is minus the left width and
                // the right bound is plus the right width.
                if (!inputOffset.Text.DoubleTryParse(out double value) || value < -PlateauService.roadService.GetRoadWidth(SelectedStakeoutRoadItem, true) || value > PlateauService.roadService.GetRoadWidth(SelectedStakeoutRoadItem, false))
                {
                    context.AlertOK(Resource.String.text_invalid_offset);
                    return false;
                }
                else
                {
                    // The accepted text is stored as typed, then LoadPoint recomputes the target
                    // from it.
                    customOffset.DistanceText = inputOffset.Text;
                }
                LoadPoint();
                inputOffset.DisposeView();
                return true;
            }, null, 0, (sc, ec) =>
            {
                // Dismissing the popup disposes the field without changing the offset.
                inputOffset.DisposeView();
            });
        }

        /// <summary>
        /// Recomputes the target once station entry finishes.
        /// </summary>
        private void stakeoutRoadStation_Finish_Action(double station)
        {
            LoadPoint();
        }

        private void stakeoutRoadStationRight_Click(object sender, EventArgs e)
        {
            // Steps the station forward, then recomputes the target; the left button below does
            // the same backwards.
            station.Add();
            LoadPoint();
        }

        private void stakeoutRoadStationLeft_Click(object sender, EventArgs e)
        {
            station.Sub();
            LoadPoint();
        }


        private void stakeoutPointName_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // The setter runs only when the spinner's Tag differs from the picked position or
                // is unset, so a pick equal to the Tag does not reload the station and target.
                if ((int)(sender as Spinner).Tag != e.Position || (sender as Spinner).Tag == null)
                {
                    SelectedStakeoutRoadItem = StakeoutRoadItems[e.Position];
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        private void stakeoutPointType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // Same Tag check as the road spinner, here driving the type setter, which may
                // still reject the pick.
                if ((int)(sender as Spinner).Tag != e.Position || (sender as Spinner).Tag == null)
                {
                    SelectedStakeoutRoadStationTypeItem = StakeoutRoadStationTypeItems[e.Position];
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the road list for a result; OnActivityResult takes the chosen road back under
        /// request code survey_stakeout_road_list.
        /// </summary>
        private void stakeoutRoadList_Click(object sender, EventArgs e)
        {
            //参数
            var vp = new ViewRoadsParam
            {
                viewRoadsType = ViewRoadsType.ViewFromStakeout,
                typeActivity = Activity.GetType(),
            };
            var nav = new Intent(context, typeof(Activities.DataRoadsActivity));
            nav.SetFlags(ActivityFlags.ClearTop);
            nav.PutExtra(NavToKey, JsonConvert.SerializeObject(vp));
            StartActivityForResult(nav, AtomRequestCode.survey_stakeout_road_list);
        }

        /// <summary>
        /// Resets currPoint to a point with the given name and NaN coordinates and blanks the
        /// target fields.
        /// </summary>
        private void ClearStakeoutPointInfo(string name)
        {
            currPoint = new PointPoco();
            currPoint.Name = name;
            currPoint.East = double.NaN;
            currPoint.North = double.NaN;
            currPoint.Elevation = double.NaN;
            stakeoutNorth.DistanceText = string.Empty;
            stakeoutEast.DistanceText = string.Empty;
            stakeoutElevation.DistanceText = string.Empty;
        }

        /// <summary>
        /// Checks run in order and each stops with an alert: trial station limit, job coordinate
        /// system, north and east filled, tolerance filled. Only after all pass does the layout
        /// switch to guidance and StakeoutAsync start.
        /// </summary>
        public void stakeoutStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (LicenseManager.Instance().IsTrialMode)
                {
                    // In trial mode the station count from the road start is the distance divided
                    // by the interval; with start 0, interval 20 and station 100 that is 5, and
                    // the start is refused once it reaches the trial limit.
                    if (Math.Abs(station.Station - SelectedStakeoutRoadItem.startRoadStation) / SelectedStakeoutRoadItem.intervalDistance >= TrialVersionLimitation.StationNumberInRoad)
                    {
                        // The limit value replaces the StringReplaceX placeholder in the localised
                        // message.
                        context.AlertOK(Resources.GetString(Resource.String.text_stakeout_trial_limit).Replace(Base.Droid.Utils.ConstValue.StringReplaceX, TrialVersionLimitation.StationNumberInRoad.ToString(CultureInfo.InvariantCulture)));
                        return;
                    }
                }

                double easting = 0;
                double northing = 0;
                double elevation = 0;

                // Without a job coordinate system stakeout is refused as uncalibrated; elevation
                // is parsed without a blank check.
                if (jobPoco.CoordSys.IsCoordSysExist())
                {
                    if (stakeoutNorth.DistanceText.IsNullWhiteSpaceOrNaN() || stakeoutEast.DistanceText.IsNullWhiteSpaceOrNaN())
                    {
                        context.AlertOK(Resource.String.text_null_coordinate);
                        return;
                    }
                    easting = stakeoutEast.DistanceText.DoubleParse();
                    northing = stakeoutNorth.DistanceText.DoubleParse();
                    elevation = stakeoutElevation.DistanceText.DoubleParse();
                }
                else
                {
                    context.AlertOK(Resource.String.text_uncalibrated);
                    return;
                }

                if (tolerance.RangeText.IsNullWhiteSpaceOrNaN())
                {
                    context.AlertOK(Resource.String.text_input_box_need_tip);
                    return;
                }
                context.HideKeyboard(tolerance.WindowToken);
                toRoadName.Text = SelectedStakeoutRoadItem.Name;
                // The summary rows record road, station, type and the offset left by the last
                // PositionCorrectionOffset call; the live station and offset rows stay blank until
                // the first progress report fills them.
                toRoadPillerStation.DistanceText = station.Station.ToString(CultureInfo.InvariantCulture);
                toRoadPillerType.Text = SelectedStakeoutRoadStationTypeItem;
                toRoadPillerOffset.DistanceText = offset.ToString(CultureInfo.InvariantCulture);
                toRoadCurrentStation.DistanceText = "";
                toRoadOffsetStation.DistanceText = "";
                SetStakeoutTargetVisible(false);
                SetStakeoutOperVissible(false);
                SetStakeoutDirectionVisible(true);

                // The navigation view gets the same target that StakeoutAsync receives.
                stakeoutNavigation.TargetPoint = new PointPoco() { East = easting, North = northing, Elevation = elevation };

                cancelTokenSrc = new System.Threading.CancellationTokenSource();
                // Coordinates are passed in east, north, elevation order and the tolerance is
                // divided by 100. The returned task is not awaited here; results come through
                // progressStakeout, and cancelTokenSrc ends the run.
                PlateauService.stakeoutService.StakeoutAsync(new double[3] { easting, northing, elevation }, jobPoco.SinglePointOffset, tolerance.RangeText.DoubleParse() / 100, cancelTokenSrc.Token, progressStakeout);
                // The road name row stays non-editable until EndStakeout re-enables it.
                roadNameRow.SetViewGroupEditable(false);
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
        /// An unreached target asks for confirmation before ending; a reached one ends at once.
        /// </summary>
        private void EndStakeoutHandler(bool save = false)
        {
            try
            {
                if (!reached)
                {
                    context.AlertConfirm(Resource.String.text_title_warning, Resource.String.text_stakeout_notreach, () =>
                    {
                        EndStakeout(save);
                        return true;
                    });
                }
                else
                {
                    EndStakeout(save);
                }
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Expects a stakeout started by stakeoutStart_Click, which creates cancelTokenSrc. The
        /// layout is restored and the run cancelled first; with isQuit it stops there, otherwise it
        /// optionally saves the last reported position and recomputes the target.
        /// </summary>
        public void EndStakeout(bool save = false, bool isQuit = false)
        {
            roadNameRow.SetViewGroupEditable(true);
            SetStakeoutTargetVisible(true);
            SetStakeoutOperVissible(true);
            SetStakeoutDirectionVisible(false);
            cancelTokenSrc.Cancel();
            stakeoutNavigation.TargetPoint = null;
            stakeoutNavigation.CurrentPoint = null;
            if (isQuit)
            {
                return;
            }
            if (save)
            {
                // The saved position is the report fragment's LastPoint at the moment of ending.
                StakeoutSavePoint(positionReportFragment.LastPoint);
            }
            LoadPoint();
        }

        private void StakeoutSavePoint(PointPoco position)
        {
            try
            {
                // Default name joins road name, station, current time as HHmmss and a _stakeout
                // suffix, so road R1 at station 120 gives R1_120_093015_stakeout at 09:30:15; the
                // user can change name and code in the popup.
                position.Name = SelectedStakeoutRoadItem.Name + "_" + station.Station + "_" + DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture) + "_stakeout";
                var savePointLayout = (TableLayout)inflater.Inflate(Resource.Layout.layout_atom_save_point_normal, null);
                EditText savePtName = savePointLayout.FindViewById<EditText>(Resource.Id.popupSavePtName_Id);
                EditText savePtCode = savePointLayout.FindViewById<EditText>(Resource.Id.popupSavePtCode_Id);

                savePtName.Text = position.Name;
                savePtCode.Text = position.Code;
                //show popup
                context.AlertCustomView(Resource.String.text_input, savePointLayout, () =>
                {
                    // The callback returns true even after a logged error, so the popup closes
                    // either way, and the finally block disposes the views in both cases.
                    try
                    {
                        context.HideKeyboard(savePointLayout.WindowToken);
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
                        savePointLayout.DisposeView();
                    }
                });
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        private void DoSavePoint(PointPoco position)
        {
            // Returns without saving when the trial point check reports the limit reached for this
            // job.
            if (AtomTrialMethods.IsPointNumberExceed(context, jobPoco))
            {
                return;
            }

            // Antenna height comes from the antenna of the current instrument series.
            position.AntennaHeight = PlateauService.antennaService.GetAntenna(Plateau.instrumentService.CurrentInstrumentSerie).antenna.AntennaHeight;
            // Offsets are the negated remaining distances read from the readout text, so they
            // reflect the last progress report; a north readout of 0.02 becomes OffsetNorth -0.02.
            position.OffsetNorth = -toNorth.DistanceText.DoubleParse();
            position.OffsetEast = -toEast.DistanceText.DoubleParse();
            position.OffsetUp = -toUp.DistanceText.DoubleParse();
            position.SourceType = FeatureSourceType.StakeoutRoad;
            // The dataset is the job's one matched to the StakeoutRoad source type; the point is
            // saved with the job coordinate system, the default one and the grid flag, and a
            // failed status raises an alert.
            position.DataSetId = PlateauService.dataService.GetDatasetIdBySourceType(position.SourceType, jobPoco.DataSetList);
            var result = PlateauService.dataService.SavePoint(position, crs, PlateauService.coordSysService.DefaultCrs, isGridCoor);
            if (!result.Status.IsSuccess())
            {
                context.AlertOK(Resource.String.text_save_fail);
            }
        }

        private void Measure_Click(object sender, EventArgs e)
        {
            // Starts a GNSS point survey in select mode with request code -1, passing this
            // fragment's type.
            AtomNavMethods.StartSurveyGnssActivity(this, new SurveyGnssParam() { surveyType = SurveyGnssType.Point, purpose = SurveyPurpose.Select, typeActivity = GetType() }, -1);
        }

        #endregion "Points"
    }
}
