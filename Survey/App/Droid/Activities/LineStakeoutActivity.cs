/*
 * Runs an Android screen for staking out a point relative to a stored line, and guides the user to
 * it from live positions. A line is loaded by id, and the station and offset fields are turned
 * into target east/north coordinates through the cogo service. Start checks the inputs and
 * switches the screen from target-entry mode to navigation mode. It then runs the stakeout
 * service, whose progress reports refresh the distance rows. Ending, through buttons, volume keys,
 * Back or Home, restores entry mode, may save the measured point, and advances the station. The
 * last line id and tolerance are written back to the active job on leaving.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Droid.CustomViews;
using App.Droid.Fragments;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Services.Pcl.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Utils.Pcl.Methods;

namespace App.Droid.Activities
{
	[Activity(Label = "LineStakeoutActivity",
		Icon = "@drawable/ic_action_atom",
		ScreenOrientation = ScreenOrientation.Portrait,
		ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.Locale | ConfigChanges.LayoutDirection)]
	public class LineStakeoutActivity : AtomBaseActivity
	{
		//Position Fragment
		private FrameLayout positionLayout;
		/// <summary>
		/// Hosted in position_layout; it shares the navigation view with this activity and supplies
		/// the last measured point used by saving and the map.
		/// </summary>
		private PositionReportFragment positionReportFragment;
		//Detection
		private StakeoutNavigation stakeoutNavigation;
		//Common
		private JobPoco jobPoco;
		//Line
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
		//Within Tolerance
		private TableRow northRow;
		private DistanceTextView north;
		private TableRow eastRow;
		private DistanceTextView east;
		private TableRow toleranceRow;
		private RangeEditText tolerance;
		private StationTextView toCurrentStation;
		private TextView toLineOffsetText;
		private DistanceTextView toLineOffset;
		private TextView toVerticalLineOffsetText;
		private DistanceTextView toVerticalLineOffset;
		private TableRow toCurrentStationRow;
		private TableRow toLineOffsetRow;
		private TableRow toVerticalLineOffsetRow;
		private TableRow toNorthRow;
		private DistanceTextView toNorth;
		private TableRow toEastRow;
		private DistanceTextView toEast;
		private TableRow toUpRow;
		private DistanceTextView toUp;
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
		//Position Fragment
		private bool isGridCoor = false;
		/// <summary>
		/// Coordinate reference used to load lines and save points; it is the job's grid system
		/// when one exists, otherwise the service default.
		/// </summary>
		private ICrs crs;
		//Line Stakeout
		private LinePoco linePoco = null;
		/// <summary>
		/// Auxiliary line through the on-line station point in the offset direction;
		/// CorrectLineStationAndOffset builds it and the progress handler measures the above/below
		/// distance against it.
		/// </summary>
		private LinePoco linePocoVertical = null;
		/// <summary>
		/// Receives stakeout progress reports; the handler is attached in InitConfig and detached
		/// in DestroyEvents.
		/// </summary>
		private Progress<Services.Pcl.Interface.IStakeoutProgressInfo> progressStakeout;
		/// <summary>
		/// Created anew on each start; cancelling it stops the running stakeout.
		/// </summary>
		private CancellationTokenSource cancelTokenSrc;
		private ProgressDialog progress;
		//Tolerance
		private bool reached = false;
		/// <summary>
		/// Chooses which direction rows appear while navigating: north/east deltas or left/right
		/// and forward/backward.
		/// </summary>
		private StakeoutGuideType guideType = StakeoutGuideType.NorthAndEast;

		private FeatureSourceType filterSource = FeatureSourceType.All;

		protected override void SetContentView()
		{
			if (this.ActionBar != null)
			{
				// The settings action opens the guide-type settings screen, and the all action
				// opens the map.
				actions = new List<Base.Droid.Utils.CustomViewAction> {
					new Base.Droid.Utils.CustomViewAction(Resource.Id.action_settings, ShowStakeoutSettings),
					new Base.Droid.Utils.CustomViewAction(Resource.Id.action_all, ShowMap),
				};
				actionViewList = BaseActionBarMethods.setActionBarCustomView(
					this, this.ActionBar, Resource.Layout.app_actionbar_custom, actions);
			}
			SetContentView(Resource.Layout.activity_survey_line_stakeout);
		}

		protected override void Initialize()
		{
			// The fragment must exist before base initialization, because FindViews and InitConfig
			// dereference positionReportFragment without a null check.
			InitPositionReport();
			base.Initialize();
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (this.ActionBar != null)
			{
				AtomActionBarMethods.SetTitle(this.ActionBar, this.Resources.GetString(Resource.String.label_line_stakeout),
							PlateauService.jobService.ActiveJob as NamePoco);
			}
			// Reread on every resume so that later saves act on the currently active job.
			jobPoco = PlateauService.jobService.GetActiveJob();
		}

		protected override void DestroyEvents()
		{
			// Each detach is guarded because the matching subscription in InitConfig or InitViews
			// may not have happened.
			if (progressStakeout != null)
			{
				progressStakeout.ProgressChanged -= progressStakeout_ProgressChanged;
			}

			if (select != null)
			{
				select.Click -= Select_Click;
			}
			if (define != null)
			{
				define.Click -= define_Click;
			}
			if (stationLeft != null)
			{
				stationLeft.Click -= stakeoutLineStationLeft_Click;
			}
			if (stationRight != null)
			{
				stationRight.Click -= stakeoutLineStationRight_Click;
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

		protected override void DestroyObjects()
		{
			// Dismisses the waiting dialog and cancels any stakeout still running, so no progress
			// arrives after teardown.
			if (progress != null)
			{
				progress.Dismiss();
			}
			if (cancelTokenSrc != null)
			{
				cancelTokenSrc.Cancel();
			}
		}

		private void InitPositionReport()
		{
			positionLayout = viewList.FindViewById<FrameLayout>(this, Resource.Id.position_layout);
			//Position Fragment
			if (positionLayout != null)
			{
				positionReportFragment = new PositionReportFragment();
				// Replaces whatever fragment currently occupies position_layout with a fresh
				// position report.
				FragmentTransaction transaction = FragmentManager.BeginTransaction();
				transaction.Replace(Resource.Id.position_layout, positionReportFragment);
				transaction.Commit();
			}
		}

		protected override void FindViews()
		{
			// In debug mode the live position panel is hidden from the start.
			if (AtomConst.DebugSwitchOn)
			{
				positionLayout.Visibility = ViewStates.Gone;
			}
			stakeoutNavigation = viewList.FindViewById<StakeoutNavigation>(this, Resource.Id.detection);
			// Gives the fragment the same navigation view, so its position updates can reach the
			// view this activity reads CurrentPoint and distances from.
			positionReportFragment.StakeoutNavigation = stakeoutNavigation;

			lineNameRow = viewList.FindViewById<TableRow>(this, Resource.Id.line_name_row);
			lineName = viewList.FindViewById<TextView>(this, Resource.Id.line_name);
			station = viewList.FindViewById<StationEditText>(this, Resource.Id.station);
			stationLeft = viewList.FindViewById<ImageButton>(this, Resource.Id.station_left);
			stationRight = viewList.FindViewById<ImageButton>(this, Resource.Id.station_right);
			offset = viewList.FindViewById<DistanceEditText>(this, Resource.Id.offset);
			offsetText = viewList.FindViewById<TextView>(this, Resource.Id.offset_text);
			// The offset label tells the user that negative offsets are to the left.
			offsetText.Text = GetString(Resource.String.lable_offset) + "\n(" + GetString(Resource.String.label_left_negative) + ")";
			designElevationRow = viewList.FindViewById<TableRow>(this, Resource.Id.design_elevation_row);
			designElevation = viewList.FindViewById<DistanceEditText>(this, Resource.Id.design_elevation);
			select = viewList.FindViewById<ImageButton>(this, Resource.Id.select);
			define = viewList.FindViewById<ImageButton>(this, Resource.Id.define);

			northRow = viewList.FindViewById<TableRow>(this, Resource.Id.northRow);
			north = viewList.FindViewById<DistanceTextView>(this, Resource.Id.north);
			eastRow = viewList.FindViewById<TableRow>(this, Resource.Id.eastRow);
			east = viewList.FindViewById<DistanceTextView>(this, Resource.Id.east);
			toleranceRow = viewList.FindViewById<TableRow>(this, Resource.Id.toleranceRow);
			tolerance = viewList.FindViewById<RangeEditText>(this, Resource.Id.tolerance);
			// Default tolerance text; InitConfig replaces it with the job's last stored tolerance
			// when one exists.
			tolerance.RangeText = "3";
			toCurrentStationRow = viewList.FindViewById<TableRow>(this, Resource.Id.toCurrentStationRow);
			toLineOffsetRow = viewList.FindViewById<TableRow>(this, Resource.Id.toLineOffsetRow);
			toCurrentStation = viewList.FindViewById<StationTextView>(this, Resource.Id.toCurrentStation);
			toLineOffsetText = viewList.FindViewById<TextView>(this, Resource.Id.toLineOffsetText);
			toLineOffset = viewList.FindViewById<DistanceTextView>(this, Resource.Id.toLineOffset);
			toVerticalLineOffsetRow = viewList.FindViewById<TableRow>(this, Resource.Id.toVerticalLineOffsetRow);
			toVerticalLineOffsetText = viewList.FindViewById<TextView>(this, Resource.Id.toVerticalLineOffsetText);
			toVerticalLineOffset = viewList.FindViewById<DistanceTextView>(this, Resource.Id.toVerticalLineOffset);
			toNorthRow = viewList.FindViewById<TableRow>(this, Resource.Id.toNorthRow);
			toNorth = viewList.FindViewById<DistanceTextView>(this, Resource.Id.toNorth);
			toEastRow = viewList.FindViewById<TableRow>(this, Resource.Id.toEastRow);
			toEast = viewList.FindViewById<DistanceTextView>(this, Resource.Id.toEast);
			toUpRow = viewList.FindViewById<TableRow>(this, Resource.Id.toUpRow);
			toUp = viewList.FindViewById<DistanceTextView>(this, Resource.Id.toUp);
			leftRightRow = viewList.FindViewById<TableRow>(this, Resource.Id.leftRightRow);
			leftRightText = viewList.FindViewById<TextView>(this, Resource.Id.leftRightText);
			leftRight = viewList.FindViewById<DistanceTextView>(this, Resource.Id.leftRight);
			forwardBackwardRow = viewList.FindViewById<TableRow>(this, Resource.Id.forwardBackwardRow);
			forwardBackwardText = viewList.FindViewById<TextView>(this, Resource.Id.forwardBackwardText);
			forwardBackward = viewList.FindViewById<DistanceTextView>(this, Resource.Id.forwardBackward);
			start = viewList.FindViewById<Button>(this, Resource.Id.start_stakeout);
			end = viewList.FindViewById<Button>(this, Resource.Id.end_stakeout);
			endAndSave = viewList.FindViewById<Button>(this, Resource.Id.end_and_save_stakeout);
			measure = viewList.FindViewById<Button>(this, Resource.Id.measure);

			// Initial state is entry mode: navigation rows and the navigation view are hidden, and
			// only the Start button is shown.
			toNorthRow.Visibility = ViewStates.Gone;
			toEastRow.Visibility = ViewStates.Gone;
			toUpRow.Visibility = ViewStates.Gone;
			leftRightRow.Visibility = ViewStates.Gone;
			forwardBackwardRow.Visibility = ViewStates.Gone;
			stakeoutNavigation.Visibility = ViewStates.Gone;

			toCurrentStationRow.Visibility = ViewStates.Gone;
			toLineOffsetRow.Visibility = ViewStates.Gone;
			toVerticalLineOffsetRow.Visibility = ViewStates.Gone;
			start.Visibility = ViewStates.Visible;
			end.Visibility = ViewStates.Gone;
			endAndSave.Visibility = ViewStates.Gone;

			measure.Visibility = ViewStates.Gone;
		}

		protected override void InitFields()
		{
			// The waiting dialog is only created here; it is dismissed on error or teardown.
			progress = AppBaseMethods.GetProgress(this, Resource.String.dialog_message_waiting, true);
			linePoco = new LinePoco();
			// Points must be non-null because CalcLineStationPointsAsyn clears it before filling
			// it.
			linePoco.Points = new List<PointPoco>();
			linePocoVertical = new LinePoco();
		}

		private void SetStakeoutDirectionColor(Android.Graphics.Color color)
		{
			// Only the direction values are recoloured; their labels keep their colour.
			toNorth.SetTextColor(color);
			toEast.SetTextColor(color);
			toUp.SetTextColor(color);
			leftRight.SetTextColor(color);
			forwardBackward.SetTextColor(color);
		}

		protected override void InitConfig()
		{
			try
			{
				guideType = PlateauService.stakeoutService.GetGuideType();
				// Filter of all feature source types except stakeout points.
				filterSource = FeatureSourceType.All.Remove(FeatureSourceType.StakeoutPoint);
				progressStakeout = new Progress<Services.Pcl.Interface.IStakeoutProgressInfo>();
				progressStakeout.ProgressChanged += progressStakeout_ProgressChanged;

				jobPoco = PlateauService.jobService.GetActiveJob();
				if (jobPoco != null)
				{
					// With a grid system, the job's CRS is resolved by system and zone and passed
					// to the position service. Without one, the default CRS is used.
					isGridCoor = jobPoco.CoordSys.IsCoordSysExist();
					if (isGridCoor)
					{
						crs = PlateauService.coordSysService.GetCoordSys(jobPoco.CoordSys.SystemName, jobPoco.CoordSys.ZoneName);
						PlateauService.positionService.SetSpatialReference(crs, isGridCoor);
						// A horizontal adjustment rotates the navigation view by its rotation
						// angle, stored in radians and converted to degrees here.
						if (crs.HorizAdjustment != Brimeto.Ems.Lsi.HorizontalAdjustment.None)
						{
							stakeoutNavigation.RotateAngle = Brimeto.Ems.Units.Radian.ToDegree(crs.HorizAdjustment.Rotation.Value);
						}
					}
					else
					{
						crs = PlateauService.coordSysService.DefaultCrs;
					}
					positionReportFragment.IsGridCoor = isGridCoor;
					positionReportFragment.Crs = crs;
					positionReportFragment.SinglePointOffset = jobPoco.SinglePointOffset;
					// Clears any target coordinates and sets offset and design elevation to zero
					// before a stored line, if any, fills the fields.
					UpdateStakeoutView();
					//Line
					if (jobPoco.LastLineStakeoutId != -1)
					{
						// An id of -1 means no line was staked out before in this job.
						LoadLine(jobPoco.LastLineStakeoutId);
					}
					if (!string.IsNullOrWhiteSpace(jobPoco.LastTolerenceStakeout))
					{
						tolerance.RangeText = jobPoco.LastTolerenceStakeout;
					}
				}
				else
				{
					BasePopupMethods.AlertOK(this, Resource.String.message_job_no_active);
				}
			}
			catch (Exception ex)
			{
				// Errors only close the waiting dialog and are logged; the screen stays up with
				// whatever state was set before the failure.
				if (progress.IsShowing)
				{
					progress.Dismiss();
				}
				this.Logger().Error(ex.ToString());
			}
		}

		private void progressStakeout_ProgressChanged(object sender, Services.Pcl.Interface.IStakeoutProgressInfo e)
		{
			// Reports can arrive after the activity is disposed; they are ignored then.
			if (isDisposed)
			{
				return;
			}
			// The report may come from a background thread, so all view updates are posted to the
			// UI thread.
			this.RunOnUiThread(() =>
			{
				try
				{
					reached = e.Reached;
					toNorth.DistanceText = e.GridYOffset.ToString(CultureInfo.InvariantCulture);
					toEast.DistanceText = e.GridXOffset.ToString(CultureInfo.InvariantCulture);
					toUp.DistanceText = e.VertOffset.ToString(CultureInfo.InvariantCulture);

					// Station and offset readouts need the current position from the navigation
					// view; without it, only the north/east/up deltas and the colour update.
					if (stakeoutNavigation.CurrentPoint != null)
					{
						// The live station is computed on linePoco, and the left/right sign comes
						// from the signed shortest distance to that line.
						double currentStation = PlateauService.stakeoutService.GetRealtimeStation(this.linePoco, stakeoutNavigation.CurrentPoint);
						toCurrentStation.DistanceText = currentStation.ToString(CultureInfo.InvariantCulture);
						//Offset
						double shortestDistanceToLine = PlateauService.stakeoutService.GetShortestDistanceToLine(this.linePoco, stakeoutNavigation.CurrentPoint);
						// A negative distance is labelled left, otherwise right; the value shown
						// is the absolute distance, so -0.25 shows as left 0.25.
						if (shortestDistanceToLine < 0)
						{
							toLineOffsetText.SetText(Resource.String.txt_left);
						}
						else
						{
							toLineOffsetText.SetText(Resource.String.txt_right);
						}
						toLineOffset.DistanceText = Math.Abs(shortestDistanceToLine).ToString(CultureInfo.InvariantCulture);
						// The same distance call on the auxiliary perpendicular line gives the
						// above/below readout; a negative value is labelled above.
						double verticalShortestDistanceToLine = PlateauService.stakeoutService.GetShortestDistanceToLine(this.linePocoVertical, stakeoutNavigation.CurrentPoint);
						if (verticalShortestDistanceToLine < 0)
						{
							toVerticalLineOffsetText.SetText(Resource.String.txt_above);
						}
						else
						{
							toVerticalLineOffsetText.SetText(Resource.String.txt_below);
						}
						toVerticalLineOffset.DistanceText = Math.Abs(verticalShortestDistanceToLine).ToString(CultureInfo.InvariantCulture);
						// Here a non-negative LeftRightDistance is labelled left. A negative one
						// is labelled right and shown negated, so -1.2 shows as right 1.2.
						if (stakeoutNavigation.LeftRightDistance >= 0)
						{
							leftRightText.Text = this.Resources.GetString(Resource.String.left);
							leftRight.DistanceText = stakeoutNavigation.LeftRightDistance.ToString(CultureInfo.InvariantCulture);
						}
						else
						{
							leftRightText.Text = this.Resources.GetString(Resource.String.right);
							leftRight.DistanceText = (-stakeoutNavigation.LeftRightDistance).ToString(CultureInfo.InvariantCulture);
						}
						// Forward/backward follows the same pattern: non-negative is forward, and
						// a negative value shows as backward with its magnitude.
						if (stakeoutNavigation.ForwardBackwardDistance >= 0)
						{
							forwardBackwardText.Text = this.Resources.GetString(Resource.String.forward);
							forwardBackward.DistanceText = stakeoutNavigation.ForwardBackwardDistance.ToString(CultureInfo.InvariantCulture);
						}
						else
						{
							forwardBackwardText.Text = this.Resources.GetString(Resource.String.backward);
							forwardBackward.DistanceText = (-stakeoutNavigation.ForwardBackwardDistance).ToString(CultureInfo.InvariantCulture);
						}
					}

					// Green text marks that the target is within tolerance, and black marks that
					// it is not.
					if (reached)
					{
						SetStakeoutDirectionColor(Android.Graphics.Color.Rgb(0x66, 0x99, 0x00));
					}
					else
					{
						SetStakeoutDirectionColor(Android.Graphics.Color.Black);
					}
				}
				catch (Exception ex)
				{
					this.Logger().Error(ex.ToString());
				}
			});
		}

		private void SetStakeoutTargetVisible(bool visible)
		{
			// Hides or shows the line and target inputs together; the station and offset fields
			// themselves are toggled through SetStakeoutEnable instead.
			lineNameRow.Visibility = visible.GetVisblility();
			stationLeft.Visibility = visible.GetVisblility();
			stationRight.Visibility = visible.GetVisblility();
			designElevationRow.Visibility = visible.GetVisblility();
			northRow.Visibility = visible.GetVisblility();
			eastRow.Visibility = visible.GetVisblility();
			toleranceRow.Visibility = visible.GetVisblility();
		}

		private void SetStakeoutOperVissible(bool visible)
		{
			// Start is shown only in entry mode, and End, End and Save and Measure only in
			// navigation mode.
			start.Visibility = visible.GetVisblility();
			end.Visibility = (!visible).GetVisblility();
			endAndSave.Visibility = (!visible).GetVisblility();
			measure.Visibility = (!visible).GetVisblility();
		}

		private void SetStakeoutDirectionVisible(bool visible)
		{
			// When showing, only the rows for the current guide type appear. When hiding, all four
			// direction rows go regardless of guide type.
			if (visible)
			{
				if (guideType == StakeoutGuideType.NorthAndEast)
				{
					toNorthRow.Visibility = visible.GetVisblility();
					toEastRow.Visibility = visible.GetVisblility();
					forwardBackwardRow.Visibility = (!visible).GetVisblility();
					leftRightRow.Visibility = (!visible).GetVisblility();
				}
				else if (guideType == StakeoutGuideType.GridRightAndForward)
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
			toCurrentStationRow.Visibility = visible.GetVisblility();
			toLineOffsetRow.Visibility = visible.GetVisblility();
			toVerticalLineOffsetRow.Visibility = visible.GetVisblility();
			toUpRow.Visibility = visible.GetVisblility();
			stakeoutNavigation.Visibility = visible.GetVisblility();
			// The position panel and the navigation view are mutually exclusive, so navigation
			// replaces the live position report.
			positionLayout.Visibility = (!visible).GetVisblility();
		}

		private void SetStakeoutEnable(bool enable)
		{
			station.Enabled = enable;
			offset.Enabled = enable;
		}

		protected override void InitViews()
		{
			select.Click += Select_Click;
			define.Click += define_Click;
			stationLeft.Click += stakeoutLineStationLeft_Click;
			stationRight.Click += stakeoutLineStationRight_Click;
			start.Click += stakeoutStart_Click;
			end.Click += stakeoutEnd_Click;
			endAndSave.Click += stakeoutEndAndSave_Click;
			measure.Click += Measure_Click;
		}

		private void Select_Click(object sender, EventArgs e)
		{
			// Opens the line list in view-and-select mode; the chosen line comes back through
			// OnActivityResult under stakeout_line_select.
			AtomNavMethods.StartDataLinesActivity(this, new ViewLinesParam()
			{
				typeActivity = this.GetType(),
				viewLinesType = ViewLinesType.ViewAndSelect,
				jobPoco = jobPoco
			}, AtomRequestCode.stakeout_line_select);
		}

		private void stakeoutLineStationRight_Click(object sender, EventArgs e)
		{
			// After the station steps forward, the target east/north are recomputed for the new
			// station.
			station.Add();
			LoadLineStation();
		}

		private void stakeoutLineStationLeft_Click(object sender, EventArgs e)
		{
			// After the station steps back, the target east/north are recomputed for the new
			// station.
			station.Sub();
			LoadLineStation();
		}

		private void define_Click(object sender, EventArgs e)
		{
			Intent intent = new Intent(this, typeof(DefineLineActivity));
			// The defined line's id returns through OnActivityResult under stakeout_line_define
			// and is loaded like a selected one.
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(new ActivityNavParam()
			{
				typeActivity = this.GetType()
			}));
			this.StartActivityForResult(intent, AtomRequestCode.stakeout_line_define);
		}

		private void ClearStakeoutPointInfo()
		{
			// Clearing these makes the start check refuse to run until a station position has been
			// computed again.
			north.DistanceText = string.Empty;
			east.DistanceText = string.Empty;
		}

		private void stakeoutPointNew_Click(object sender, EventArgs e)
		{
			AtomNavMethods.StartDefinePointActivity(this, new DefineParam()
			{
				typeActivity = this.GetType()
			}, AtomRequestCode.stakeout_point_define);
		}

		private void stakeoutStart_Click(object sender, EventArgs e)
		{
			try
			{
				this.HideKeyboard(this.CurrentFocus);
				// Checks run in this order: position reporting, a valid station, station and
				// offset correction, a coordinate system, non-empty target fields, then tolerance.
				// The first failure shows its alert and aborts.
				if (!positionReportFragment.IsPosReporting)
				{
					BasePopupMethods.AlertOK(this, Resource.String.tips_pos_error);
					return;
				}
				double targetEast = 0;
				double targetNorth = 0;
				double targetElevation = 0;
				if (double.IsNaN(station.Station))
				{
					BasePopupMethods.AlertOK(this, Resource.String.valid_station);
					return;
				}
				// This call may rewrite the north/east fields to the offset point, so the values
				// read next already include the offset.
				if (!CorrectLineStationAndOffset())
				{
					return;
				}
				//Line
				if (jobPoco.CoordSys.IsCoordSysExist())
				{
					if (north.DistanceText.IsNullWhiteSpaceOrNaN() ||
						east.DistanceText.IsNullWhiteSpaceOrNaN() ||
						designElevation.DistanceText.IsNullWhiteSpaceOrNaN())
					{
						BasePopupMethods.AlertOK(this, Resource.String.msg_setting_not_valid);
						return;
					}
					targetEast = ValueParseMethods.DoubleParse(east.DistanceText);
					targetNorth = ValueParseMethods.DoubleParse(north.DistanceText);
					targetElevation = ValueParseMethods.DoubleParse(designElevation.DistanceText);
				}
				else
				{
					BasePopupMethods.AlertOK(this, Resource.String.jobs_menu_coord_system_setup);
					return;
				}
				if (tolerance.RangeText.IsNullWhiteSpaceOrNaN())
				{
					BasePopupMethods.AlertOK(this, Resource.String.header_tolerance);
					return;
				}
				// The switch to navigation mode happens only after every check has passed, so a
				// failed start leaves entry mode untouched.
				SetStakeoutTargetVisible(false);
				SetStakeoutOperVissible(false);
				SetStakeoutDirectionVisible(true);
				SetStakeoutEnable(false);
				stakeoutNavigation.TargetPoint = new PointPoco() { East = targetEast, North = targetNorth, Elevation = targetElevation };

				// The line's ends are passed so the navigation view can draw or orient against the
				// line.
				stakeoutNavigation.StartPoint = linePoco.StartPosition;
				stakeoutNavigation.EndPoint = linePoco.EndPosition;

				cancelTokenSrc = new CancellationTokenSource();
				// The tolerance text is divided by 100 before use, so the default "3" becomes
				// 0.03.
				PlateauService.stakeoutService.StakeoutAsync(new Double[] { targetEast, targetNorth, targetElevation },
					jobPoco.SinglePointOffset,
					ValueParseMethods.DoubleParse(tolerance.RangeText) / 100.0,
					cancelTokenSrc.Token, progressStakeout);
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		private bool CorrectLineStationAndOffset()
		{
			// The station is made relative to the line start; for example, StartStation 100 and
			// station 120 give 20 along the line.
			double currentStation = station.Station - linePoco.StartStation;
			double currentOffset = ValueParseMethods.DoubleParse(offset.DistanceText.Trim());
			double currentDesignElevation = ValueParseMethods.DoubleParse(designElevation.DistanceText.Trim());
			if (double.IsNaN(currentStation) || double.IsNaN(currentOffset) || double.IsNaN(currentDesignElevation))
			{
				BasePopupMethods.AlertOK(this, Resource.String.msg_value_not_valid);
				return false;
			}

			// The on-line position is recalculated only when the relative station lies in the
			// range [0, Length]. Otherwise, the east/north already shown (from LoadLineStation)
			// are used as the base point.
			if (currentStation >= 0 && currentStation <= linePoco.Length)
			{
				double[] position = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, currentStation);
				east.DistanceText = position[0].ToString(CultureInfo.InvariantCulture);
				north.DistanceText = position[1].ToString(CultureInfo.InvariantCulture);
			}
			double[] position1 = new double[2] { ValueParseMethods.DoubleParse(east.DistanceText), ValueParseMethods.DoubleParse(north.DistanceText) };
			// An offset of zero would give no direction, so 100 is used to still get a second
			// point along the offset direction for the auxiliary line; the fields are only moved
			// when the real offset is non-zero.
			double[] position2 = PlateauService.cogoService.CalcLineCustomizedOffset(position1, linePoco.Azimuth, currentOffset.Equals(0) ? 100 : currentOffset);
			if (currentOffset != 0)
			{
				east.DistanceText = position2[0].ToString(CultureInfo.InvariantCulture);
				north.DistanceText = position2[1].ToString(CultureInfo.InvariantCulture);
			}

			// The auxiliary line always runs from the smaller offset side to the larger: from the
			// on-line point to the offset point when the offset is non-negative, and the reverse
			// when it is negative.
			if (currentOffset >= 0)
			{

				linePocoVertical.StartPosition = new PointPoco()
				{
					North = position1[1],
					East = position1[0]
				};
				linePocoVertical.EndPosition = new PointPoco()
				{
					North = position2[1],
					East = position2[0]
				};
			}
			else
			{
				linePocoVertical.StartPosition = new PointPoco()
				{
					North = position2[1],
					East = position2[0]
				};
				linePocoVertical.EndPosition = new PointPoco()
				{
					North = position1[1],
					East = position1[0]
				};
			}
			return true;
		}

		private void stakeoutEnd_Click(object sender, EventArgs e)
		{
			EndStakeoutHandler();
		}

		private void stakeoutEndAndSave_Click(object sender, EventArgs e)
		{
			EndStakeoutHandler(true);
		}

		private void EndStakeoutHandler(bool save = false)
		{
			try
			{
				// Within tolerance, ending is immediate; otherwise the user confirms first, and
				// declining leaves navigation running.
				if (reached)
				{
					EndStakeout(save);
				}
				else
				{
					BasePopupMethods.AlertConfirm(this, Resource.String.end_stakeout_title,
						Resource.String.end_stakeout_warning,
					() =>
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

		private void EndStakeout(bool save = false, bool isQuit = false)
		{
			// Restores entry mode first, then stops the stakeout and clears the navigation target
			// and current point so stale positions are not drawn.
			SetStakeoutTargetVisible(true);
			SetStakeoutOperVissible(true);
			SetStakeoutDirectionVisible(false);
			SetStakeoutEnable(true);
			cancelTokenSrc.Cancel();
			stakeoutNavigation.TargetPoint = null;
			stakeoutNavigation.CurrentPoint = null;
			// Quitting via Back or Home only leaves navigation mode. It neither saves a point nor
			// advances the station, and shows the station's point on the line again.
			if (isQuit)
			{
				if (linePoco != null)
				{
					LoadLineStation();
				}
				return;
			}
			// The saved point is the fragment's last reported position, taken after navigation has
			// stopped.
			if (save)
			{
				StakeoutSavePoint(positionReportFragment.LastPoint);
			}

			if (linePoco != null)
			{
				// A normal end, saved or not, moves to the next station and recomputes its target,
				// ready for the next Start.
				station.Add();
				LoadLineStation();
			}
		}

		private void StakeoutSavePoint(PointPoco position)
		{
			try
			{
				// The default name joins the line name, station, time and a suffix; for example,
				// line L1 at station 20 at 14:05:09 gives L1_20_140509_stakeout.
				position.Name = linePoco.Name + "_" + station.Station + "_" + System.DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture) + "_stakeout";
				TableLayout tableLayout = this.LayoutInflater.Inflate(Resource.Layout.app_line_stakeout_add_point, null) as TableLayout;
				EditText savePtName = tableLayout.FindViewById<EditText>(Resource.Id.line_stakeout_save_pt_name);
				EditText savePtCode = tableLayout.FindViewById<EditText>(Resource.Id.line_stakeout_save_pt_code);
				savePtName.Text = position.Name;
				savePtCode.Text = position.Code;
				// The save happens only when the dialog's confirm callback runs. The callback
				// returns true whether or not saving threw, and the dialog views are disposed in
				// finally in both cases.
				BasePopupMethods.AlertCustomView(this, Resource.String.menu_save_point, tableLayout,
						() =>
						{
							try
							{
								this.HideKeyboard(tableLayout.WindowToken);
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
								tableLayout.DisposeView();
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
			try
			{
				//Trial license check(Number of points)
				if (this.IsPointNumberExceed(jobPoco))
				{
					return;
				}
				position.AntennaHeight = PlateauService.antennaService.GetAntenna(PlateauService.instrumentService.CurrentInstrumentSerie).antenna.AntennaHeight;
				// The offsets stored are the negated to-target deltas shown at save time; for
				// example, a toNorth of 0.12 is stored as OffsetNorth -0.12.
				position.OffsetNorth = -ValueParseMethods.DoubleParse(toNorth.DistanceText);
				position.OffsetEast = -ValueParseMethods.DoubleParse(toEast.DistanceText);
				position.OffsetUp = -ValueParseMethods.DoubleParse(toUp.DistanceText);
				position.SourceType = FeatureSourceType.StakeoutPoint;
				// The point is filed in the job's dataset for stakeout points.
				position.DataSetId = PlateauService.dataService.GetDatasetIdBySourceType(position.SourceType, jobPoco.DataSetList);
				if (!PlateauService.dataService.SavePoint(position, crs, PlateauService.coordSysService.DefaultCrs,
					jobPoco.CoordSys.IsCoordSysExist()).Status.IsSuccess())
				{
					BasePopupMethods.AlertOK(this, Resource.String.msg_save_point_failed);
				}
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		private void Measure_Click(object sender, EventArgs e)
		{
			// Opens a GNSS point survey in select mode under the stakeout_line_measure request
			// code.
			AtomNavMethods.StartSurveyGnssActivity(this, new SurveyGnssParam()
			{
				surveyType = SurveyGnssType.Point,
				purpose = SurveyPurpose.Select,
				typeActivity = this.GetType()
			}, AtomRequestCode.stakeout_line_measure);
		}

		private void UpdateStakeoutView()
		{
			ClearStakeoutPointInfo();
			// Offset and design elevation restart at zero, so Start needs only a station unless
			// the user sets them.
			offset.DistanceText = "0.000";
			designElevation.DistanceText = "0.000";
		}

		private void LoadLine(int id)
		{
			// Loads the line in the job CRS. Name, station, step and target are updated only when
			// the line exists.
			linePoco = PlateauService.dataService.GetLine(id, crs, PlateauService.coordSysService.DefaultCrs);
			if (linePoco != null)
			{
				lineName.Text = linePoco.Name;
				station.Station = linePoco.StartStation;
				// The line interval becomes the station field's step, which Add and Sub use.
				station.Inteval = linePoco.Interval;
				LoadLineStation();
				CalcLineStationPointsAsyn(linePoco);
			}
		}

		private void LoadLineStation()
		{
			try
			{
				// Like CorrectLineStationAndOffset, the station is taken relative to StartStation.
				// Failures are logged and leave the previous east/north text in place.
				double currentStation = station.Station - linePoco.StartStation;
				double[] position = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, currentStation);
				east.DistanceText = position[0].ToString(CultureInfo.InvariantCulture);
				north.DistanceText = position[1].ToString(CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		private void CalcLineStationPointsAsyn(LinePoco linePoco)
		{
			// Points are cleared on the calling thread and refilled on a background task, so they
			// fill up gradually after LoadLine returns.
			linePoco.Points.Clear();
			Task.Factory.StartNew(() =>
			{
				// Samples run from 0 to Length inclusive in Interval steps; for example, Length 10
				// and Interval 2.5 give five points.
				for (double i = 0; i <= linePoco.Length; i += linePoco.Interval)
				{
					double[] position = PlateauService.cogoService.CalcLineCustomizedStation(linePoco, i);
					linePoco.Points.Add(new PointPoco() { East = position[0], North = position[1] });
				}
			});
		}

		public void ShowStakeoutSettings(object sender, EventArgs e)
		{
			try
			{
				// The settings screen returns the chosen guide type under stakeout_line_settings.
				ActivityNavParam param = new ActivityNavParam { typeActivity = this.GetType() };
				var intent = new Intent(this, typeof(StakeoutSettingsActivity));
				intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
				intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(param));
				this.StartActivityForResult(intent, AtomRequestCode.stakeout_line_settings);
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
				MapParam mapParam = new MapParam();
				// The map opens centred on the last reported position, showing all features.
				mapParam.centerPoint = positionReportFragment.LastPoint;
				mapParam.operationType = MapOperationType.ViewAll;
				Intent intent = new Intent(this, typeof(MapActivity));
				intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(mapParam));
				intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
				this.StartActivity(intent);
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			try
			{
				if (requestCode == AtomRequestCode.stakeout_line_define || requestCode == AtomRequestCode.stakeout_line_select)
				{
					if (resultCode == Result.Ok)
					{
						// Both define and select return a JSON NamePoco whose Id is the line to
						// load.
						NamePoco linePocoResult = JsonConvert.DeserializeObject<NamePoco>(data.GetStringExtra(ConstValue.NavBackKey));
						LoadLine(linePocoResult.Id);
					}
				}
				else if (requestCode == AtomRequestCode.stakeout_line_settings)
				{
					if (resultCode == Result.Ok)
					{
						guideType = JsonConvert.DeserializeObject<StakeoutGuideType>(data.GetStringExtra(ConstValue.NavBackKey));
						// While navigating, the direction rows swap at once. In entry mode the new
						// guide type takes effect at the next start through
						// SetStakeoutDirectionVisible.
						if (stakeoutNavigation.Visibility == ViewStates.Visible)
						{
							if (guideType == StakeoutGuideType.GridRightAndForward)
							{
								forwardBackwardRow.Visibility = ViewStates.Visible;
								leftRightRow.Visibility = ViewStates.Visible;
								toNorthRow.Visibility = ViewStates.Gone;
								toEastRow.Visibility = ViewStates.Gone;
							}
							else if (guideType == StakeoutGuideType.NorthAndEast)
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

		public void SaveJob()
		{
			if (jobPoco != null)
			{
				// Only a non-blank tolerance and a line with a name are stored, so an empty field
				// does not overwrite the job's previous values.
				if (!string.IsNullOrWhiteSpace(tolerance.RangeText))
				{
					jobPoco.LastTolerenceStakeout = tolerance.RangeText;
				}
				if (linePoco?.Name != null)
				{
					jobPoco.LastLineStakeoutId = linePoco.Id;
				}
				PlateauService.jobService.Save(jobPoco);
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				if (item.ItemId == Android.Resource.Id.Home)
				{
					// During navigation, Home only leaves navigation mode; otherwise the job is
					// saved before the default Home handling.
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

		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			try
			{
				if (keyCode == Keycode.Back)
				{
					// Back follows the same rule as Home: it leaves navigation if active,
					// otherwise it saves the job and uses the default handling.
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
					if (stakeoutNavigation.Visibility == ViewStates.Visible)
					{
						EndStakeoutHandler(false);
					}
					else
					{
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
				// Every key reports handled once this code finishes, whatever the base handler
				// returned; only an exception returns false.
				return true;
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
				return false;
			}
		}
	}
}
