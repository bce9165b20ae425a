/*
 * Lets the user build a road's horizontal alignment as an ordered list of straight, curve and
 * clothoid elements, kept on the host RoadDefineActivity's road object. The start parameters
 * (point name, station, north, east, azimuth) live only on the first element. Every add, edit,
 * delete or move copies them back onto index 0, then RefreshHorizontal chains the stations so each
 * element begins where the previous one ends. The Add button's label carries the current mode:
 * plain add, edit of a chosen element, or insert at a chosen position. Start coordinates can also
 * be filled from point-pick, point-define or GNSS-survey screens through OnActivityResult.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Droid.Adapters;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Fragment;
using Base.Droid.Glob;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Services.Pcl.Managers;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Ems.Cross;
using Utils.Pcl.Const;
using Utils.Pcl.Methods;
using Newtonsoft.Json;

namespace App.Droid.Fragments
{
	/// <summary>
	/// FindViews builds the spinner adapters that InitConfig fills, so FindViews has to run before
	/// InitConfig. The list adapter also needs list, which OnCreateView sets.
	/// </summary>
	class RoadDefineHorizontalFragment : AtomBaseFragment
	{
		ListView hItemList;
		ListViewRoadDefineHorizontalAdapter hItemAdapter;

		RelativeLayout hStartParameterRow;
		ImageView hStartParameterShow;
		ImageView hStartParameterHide;
		TableLayout hStartParameterTable;

		TextView startPoint;
		ImageButton startPointSelect;
		ImageButton startPointMeasure;
		ImageButton startPointDefine;
		StationEditText hStartStation;
		DistanceEditText hStartNorth;
		DistanceEditText hStartEast;
		AngleEditText hStartAzimuth;
		TextView hStartRadiusText;

		RelativeLayout hItemParameterRow;
		ImageView hItemParameterShow;
		ImageView hItemParameterHide;
		TableLayout hItemParameterTable;

		DistanceEditText hItemLength;
		Spinner hItemType;
		DistanceEditText hItemStartRadius;
		CheckBox hItemsStartRadiusMax;
		DistanceEditText hItemEndRadius;
		CheckBox hItemsEndRadiusMax;
		Spinner hItemDirection;

		TableRow roadItemLengthRow;
		TableRow roadItemDirectionRow;
		TableRow roadItemStartRadiusRow;
		TableRow roadItemEndRadiusRow;

		Button roadDefineHorizontalAdd;

		/// <summary>
		/// Radius (10^45) stored for both ends of a straight and for any clothoid end whose max box
		/// is checked. EditAction treats this value, or 0, as an unbounded end.
		/// </summary>
		private double radiusInfinity = Math.Pow(10, 45);

		ArrayAdapter<string> directionAdapter;
		ArrayAdapter<string> elementTypeAdapter;
		/// <summary>
		/// Target position remembered by InsertAction and read by the Add click while the button
		/// shows the insert label. Nothing resets it afterwards.
		/// </summary>
		int insertIndex;
		/// <summary>
		/// Same instance as the road's listHorizontalItems, so every change here changes the road
		/// directly. The list adapter wraps this same object.
		/// </summary>
		List<RoadHorizontalDefineItem> list;

		AntennaFragment antennaFragment;
		/// <summary>
		/// While EditMode is set, taps on the list are ignored, and Add overwrites list[EditIndex]
		/// instead of appending. EditIndex is -1 when not editing.
		/// </summary>
		bool EditMode;
		int EditIndex = -1;

		List<string> roadElementTypeItems = new List<string>();
		string selectedElementType;

		List<string> roadDirectionItems = new List<string>();
		string selectedDirectionItem;

		/// <summary>
		/// Backing fields for StartShow and ItemShow. Those setters also apply panel visibility, so
		/// assign through the properties.
		/// </summary>
		bool startShow = true;
		bool itemsShow = false;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
			// The host must be a RoadDefineActivity, because the result of the as-cast is
			// dereferenced on the next line.
			var activity = Activity as Activities.RoadDefineActivity;

			list = activity.roadPoco.RoadInfo.listHorizontalItems;
			// With no stored list, a fresh empty one is stored on the road, so the adapter and Count
			// checks never see null and the elements added are kept.
			if (list == null)
			{
				list = new List<RoadHorizontalDefineItem>();
				activity.roadPoco.RoadInfo.listHorizontalItems = list;
			}

			activity.IsShowMap = true;

			return base.OnCreateView(inflater, container, savedInstanceState);
        }

		public override void OnDestroy()
		{
            var activity = Activity as Activities.RoadDefineActivity;
			// In edit mode, a road that still has no horizontal definition method but now has
			// elements is switched to the element-list method. Read mode never changes the road
			// here.
			if (!activity.IsReadMode &&
				activity.roadPoco.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.impossible &&
				activity.roadPoco.RoadInfo.listHorizontalItems.Count > 0)
			{
				activity.roadPoco.RoadInfo.horizontalDefineMethod = RoadHorizontalDefineMethod.hItemList;
			}

			base.OnDestroy();
		}

		/// <summary>
		/// Detaches each handler that InitViews attached. The null checks cover views that were
		/// never found.
		/// </summary>
		protected override void DestroyEvents()
		{
			if (startPointSelect != null)
			{
				startPointSelect.Click -= StartPointSelect_Click;
			}
			if (startPointDefine != null)
			{
				startPointDefine.Click -= StartPointDefine_Click;
			}
			if (startPointMeasure != null)
			{
				startPointMeasure.Click -= startPointMeasure_Click;
			}
			if (roadDefineHorizontalAdd != null)
			{
				roadDefineHorizontalAdd.Click -= roadDefineHorizontalAdd_Click;
			}
			if (hItemDirection != null)
            {
				hItemDirection.ItemSelected -= roadDefineHorizontalItemDirection_ItemSelected;
			}
			if (hItemType != null)
			{
				hItemType.ItemSelected -= roadDefineHorizontalItemType_ItemSelected;
			}

			if (hStartParameterRow != null)
			{
				hStartParameterRow.Click -= roadDefineHorizontalStartParameterRow_Click;
			}
			if (hItemParameterRow != null)
			{
				hItemParameterRow.Click -= roadDefineHorizontalItemParameterRow_Click;
			}

			if (hItemsStartRadiusMax != null)
            {
				hItemsStartRadiusMax.Click -= roadDefineHorizontalItemsStartRadiusMax_Click;
			}
			if (hItemsEndRadiusMax != null)
			{
				hItemsEndRadiusMax.Click -= roadDefineHorizontalItemsEndRadiusMax_Click;
			}

			if (hItemList != null)
            {
				hItemList.ItemClick -= HItemList_ItemClick;
				hItemList.ItemLongClick -= HItemList_ItemLongClick;
			}
		}

		protected override void DestroyObjects()
		{
			BaseDisposeMethods.DisposeAdapter(directionAdapter);
		}

		protected override View Inflat(ViewGroup container)
		{
			return inflater.Inflate(Resource.Layout.roadDefine_horizontal, container, false);
		}

        protected override void FindViews()
        {
			hItemList = BaseViewMethods.FindViewById<ListView>(viewList, view, Resource.Id.roadDefineHorizontalItemList);
			// The adapter shows list live, so NotifyDataSetChanged must follow any change that
			// alters the rows.
			hItemAdapter = new ListViewRoadDefineHorizontalAdapter(context, list);

			hStartParameterRow = BaseViewMethods.FindViewById<RelativeLayout>(viewList, view, Resource.Id.roadDefineHorizontalStartParameterRow);
			hStartParameterShow = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalStartParameterShow);
			hStartParameterHide = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalStartParameterHide);
			hStartParameterTable = BaseViewMethods.FindViewById<TableLayout>(viewList, view, Resource.Id.roadDefineHorizontalStartParameterTable);

			startPoint = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalStartPoint);
			startPointSelect = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalStartPointSelect);
			startPointMeasure = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalStartPointMeasure);
			startPointDefine = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalStartPointDefine);

			hStartStation = BaseViewMethods.FindViewById<StationEditText>(viewList, view, Resource.Id.roadDefineHorizontalStartStation);
			hStartNorth = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalStartNorth);
			hStartEast = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalStartEast);
			hStartAzimuth = BaseViewMethods.FindViewById<AngleEditText>(viewList, view, Resource.Id.roadDefineHorizontalStartAzimuth);

			hItemParameterRow = BaseViewMethods.FindViewById<RelativeLayout>(viewList, view, Resource.Id.roadDefineHorizontalItemParameterRow);
			hItemParameterShow = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalItemParameterShow);
			hItemParameterHide = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalItemParameterHide);
			hItemParameterTable = BaseViewMethods.FindViewById<TableLayout>(viewList, view, Resource.Id.roadDefineHorizontalItemParameterTable);

			hItemLength = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalItemLength);
			hItemType = BaseViewMethods.FindViewById<Spinner>(viewList, view, Resource.Id.roadDefineHorizontalItemType);
			// The spinner adapter wraps RoadElementTypeItems itself, and InitConfig fills it
			// through CollectionViewAdd. Spinner positions therefore index that list directly.
			elementTypeAdapter = new ArrayAdapter<string>(context, Resource.Layout.spinning_row, RoadElementTypeItems);
			elementTypeAdapter.SetDropDownViewResource(Resource.Layout.spinning_dropdown_row);
			hItemType.Adapter = elementTypeAdapter;

			hStartRadiusText = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalItemStartRadiusText);
			hItemStartRadius = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalItemStartRadius);
			hItemsStartRadiusMax = BaseViewMethods.FindViewById<CheckBox>(viewList, view, Resource.Id.roadDefineHorizontalItemsStartRadiusMax);
			hItemEndRadius = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalItemEndRadius);
			hItemsEndRadiusMax = BaseViewMethods.FindViewById<CheckBox>(viewList, view, Resource.Id.roadDefineHorizontalItemsEndRadiusMax);

			hItemDirection = BaseViewMethods.FindViewById<Spinner>(viewList, view, Resource.Id.roadDefineHorizontalItemDirection);
			directionAdapter = new ArrayAdapter<string>(context, Resource.Layout.spinning_row, RoadDirectionItems);
			directionAdapter.SetDropDownViewResource(Resource.Layout.spinning_dropdown_row);
			hItemDirection.Adapter = directionAdapter;

			roadItemLengthRow = BaseViewMethods.FindViewById<TableRow>(viewList, view, Resource.Id.roadDefineHorizontalItemLengthRow);
			roadItemDirectionRow = BaseViewMethods.FindViewById<TableRow>(viewList, view, Resource.Id.roadDefineHorizontalItemDirectionRow);
			roadItemStartRadiusRow = BaseViewMethods.FindViewById<TableRow>(viewList, view, Resource.Id.roadDefineHorizontalItemStartRadiusRow);
			roadItemEndRadiusRow = BaseViewMethods.FindViewById<TableRow>(viewList, view, Resource.Id.roadDefineHorizontalItemEndRadiusRow);

			roadDefineHorizontalAdd = BaseViewMethods.FindViewById<Button>(viewList, view, Resource.Id.roadDefineHorizontalAdd);
		}

		protected override void InitFields()
        {
        }

		protected override void InitConfig()
		{
			// 요소 유형
			BaseCollectionMethods.CollectionViewClear(RoadElementTypeItems, elementTypeAdapter);
			// Order matters: Straight, Curve, Clothoid become positions 0, 1 and 2, which the type
			// handler uses to look entries up by e.Position.
			BaseCollectionMethods.CollectionViewAdd(RoadElementTypeItems, elementTypeAdapter, GetString(Resource.String.Straight));
			BaseCollectionMethods.CollectionViewAdd(RoadElementTypeItems, elementTypeAdapter, GetString(Resource.String.Curve));
			BaseCollectionMethods.CollectionViewAdd(RoadElementTypeItems, elementTypeAdapter, GetString(Resource.String.Clothoid));
			// Goes through the property setter, which selects the spinner and runs
			// UpdateItemTypeView. The form therefore opens showing only the length row for
			// Straight.
			SelectedElementType = 0 < RoadElementTypeItems.Count ? RoadElementTypeItems[0] : null;

			// 방향
			BaseCollectionMethods.CollectionViewClear(RoadDirectionItems, directionAdapter);
			BaseCollectionMethods.CollectionViewAdd(RoadDirectionItems, directionAdapter, AtomTypeParseMethods.RoadDirectionToString(context.Resources, RoadItemDirection.Left));
			BaseCollectionMethods.CollectionViewAdd(RoadDirectionItems, directionAdapter, AtomTypeParseMethods.RoadDirectionToString(context.Resources, RoadItemDirection.Right));
			// Defaults to the first direction, Left. Because Left is not Unknown, the setter
			// leaves both radius-max boxes unchecked and enabled.
			SelectedDirectionItem = 0 < RoadDirectionItems.Count ? RoadDirectionItems[0] : null;

			// Opens the start panel and collapses the element panel.
			StartShow = true;
			ItemShow = false;

			EditMode = false;
			EditIndex = -1;

			// Start values are read from the first element only, because no other element carries
			// them in this fragment.
			if (list.Count > 0)
			{
				startPoint.Text = list[0].startPointName;
				hStartStation.Station = list[0].startStation;
				hStartNorth.DistanceText = list[0].startNorth.ToString(CultureInfo.InvariantCulture);
				hStartEast.DistanceText = list[0].startEast.ToString(CultureInfo.InvariantCulture);
				hStartAzimuth.AngleText = list[0].azimuth.ToString(CultureInfo.InvariantCulture);
			}

			// Read mode hides the Add button and the element panel. The list click handlers also
			// return early in read mode, so the list can only be viewed.
			if (((Activities.RoadDefineActivity)Activity).IsReadMode)
            {
				roadDefineHorizontalAdd.Visibility = ViewStates.Gone;
				hItemParameterRow.Visibility = ViewStates.Gone;
				hItemParameterTable.Visibility = ViewStates.Gone;
            }
			else
			{
				roadDefineHorizontalAdd.Visibility = ViewStates.Visible;
				hItemParameterRow.Visibility = ViewStates.Visible;
			}
		}

		private void CreateTestData()
        {
			var activity = Activity as Activities.RoadDefineActivity;

			string[] start = new string[] { "100.0000", "3381507.3890", "446682.0360", "120.73994166666667" };
			string[,] hItem = new string[,]
			{
				{ "607.871263471667", "0", "0", "0" },
				{ "907.871263471667", "0", "5500", "-1" },
				{ "1265.51491914566", "5500", "5500", "-1" },
				{ "1565.51491914566", "5500", "0", "-1" },
				{ "4586.46747609586", "0", "0", "0" },
			};
			string[,] vItem = new string[,]
			{
				{ "0", "334.983", "0" },
				{ "2000", "332.983", "20000" },
				{ "3430", "337.273", "20000" },
				{ "5800", "323.527", "20000" },
				{ "8910", "336.589", "0" },
			};
			string[,] lItem = new string[,]
			{
				{ "5.000", "-0.01" },
				{ "15.000", "-0.01" },
				{ "5.000", "0.01" }
			};

			activity.roadPoco.RoadInfo.listHorizontalItems.Clear();
			activity.roadPoco.RoadInfo.listVerticalItems.Clear();
			activity.roadPoco.RoadInfo.listLeftTranverseItems.Clear();
			activity.roadPoco.RoadInfo.listRightTranverseItems.Clear();
			activity.roadPoco.RoadInfo.listIntersectionPoints.Clear();
			activity.roadPoco.RoadInfo.horizontalDefineMethod = RoadHorizontalDefineMethod.impossible;

			for (int i = 0; i < hItem.GetLength(0); i++)
			{
				RoadHorizontalDefineItem item = new RoadHorizontalDefineItem();

				if (i == 0)
				{
					item.startStation = ValueParseMethods.DoubleParse(start[0]);
					item.startNorth = ValueParseMethods.DoubleParse(start[1]);
					item.startEast = ValueParseMethods.DoubleParse(start[2]);
					item.azimuth = ValueParseMethods.DoubleParse(start[3]);
				}

				item.endStation = ValueParseMethods.DoubleParse(hItem[i, 0]);
				item.startRadius = ValueParseMethods.DoubleParse(hItem[i, 1]);
				item.endRadius = ValueParseMethods.DoubleParse(hItem[i, 2]);
				item.direction = (RoadItemDirection)ValueParseMethods.IntParse(hItem[i, 3]);

				activity.roadPoco.RoadInfo.listHorizontalItems.Add(item);
			}

			for (int i = 0; i < vItem.GetLength(0); i++)
			{
				RoadVerticalDefineItem item = new RoadVerticalDefineItem();

				item.slopeChangeStation = ValueParseMethods.DoubleParse(vItem[i, 0]);
				item.slopeChangeElevation = ValueParseMethods.DoubleParse(vItem[i, 1]);
				item.curveRadius = ValueParseMethods.DoubleParse(vItem[i, 2]);

				activity.roadPoco.RoadInfo.listVerticalItems.Add(item);
			}

			for (int i = 0; i < lItem.GetLength(0); i++)
			{
				RoadTranverseDefineItem left = new RoadTranverseDefineItem();
				RoadTranverseDefineItem right = new RoadTranverseDefineItem();

				right.width = ValueParseMethods.DoubleParse(lItem[i, 0]);
				right.slope = ValueParseMethods.DoubleParse(lItem[i, 1]);

				left.width = ValueParseMethods.DoubleParse(lItem[i, 0]);
				left.slope = ValueParseMethods.DoubleParse(lItem[i, 1]);

				activity.roadPoco.RoadInfo.listLeftTranverseItems.Add(left);
				activity.roadPoco.RoadInfo.listRightTranverseItems.Add(right);
			}
		}

		/// <summary>
		/// The panels act as an accordion. Opening one closes the other, while closing one leaves
		/// both closed.
		/// </summary>
		private void roadDefineHorizontalItemParameterRow_Click(object sender, EventArgs e)
		{
			ItemShow = !ItemShow;
			if (ItemShow) StartShow = false;
		}

		private void roadDefineHorizontalStartParameterRow_Click(object sender, EventArgs e)
		{
			StartShow = !StartShow;
			if (StartShow) ItemShow = false;
		}

		/// <summary>
		/// The show icon and the table are visible together, and the hide icon takes the opposite
		/// state.
		/// </summary>
		private void SetStartParameterVisibility(bool isShow)
		{
			hStartParameterShow.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
			hStartParameterHide.Visibility = isShow ? ViewStates.Gone : ViewStates.Visible;
			hStartParameterTable.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
		}

		private void SetItemParameterVisibility(bool isShow)
		{
			hItemParameterShow.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
			hItemParameterHide.Visibility = isShow ? ViewStates.Gone : ViewStates.Visible;
			hItemParameterTable.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
		}

		protected override void InitViews()
        {
			startPointSelect.Click += StartPointSelect_Click;
			startPointDefine.Click += StartPointDefine_Click;
			startPointMeasure.Click += startPointMeasure_Click;

			hItemList.Adapter = hItemAdapter;

			hStartParameterRow.Click += roadDefineHorizontalStartParameterRow_Click;
			hItemParameterRow.Click += roadDefineHorizontalItemParameterRow_Click;

			roadDefineHorizontalAdd.Click += roadDefineHorizontalAdd_Click;

			hItemList.ItemClick += HItemList_ItemClick;
			hItemList.ItemLongClick += HItemList_ItemLongClick;

			hItemDirection.ItemSelected += roadDefineHorizontalItemDirection_ItemSelected;
			hItemType.ItemSelected += roadDefineHorizontalItemType_ItemSelected;

			hItemsStartRadiusMax.Click += roadDefineHorizontalItemsStartRadiusMax_Click;
			hItemsEndRadiusMax.Click += roadDefineHorizontalItemsEndRadiusMax_Click;
		}

		/// <summary>
		/// Opens the point list in view-and-select mode. The chosen point comes back through
		/// OnActivityResult under this request code.
		/// </summary>
		private void StartPointSelect_Click(object sender, EventArgs e)
		{
			var para = new ViewPointsParam() { typeActivity = GetType(), viewPointsType = ViewPointsType.ViewAndSelect };
			Methods.AtomNavMethods.StartDataPointsActivity(this, para, AtomRequestCode.road_define_horizontal_start_point_select);
		}

		private void StartPointDefine_Click(object sender, EventArgs e)
		{
			var para = new DefineParam { typeActivity = GetType() };
			Methods.AtomNavMethods.StartDefinePointActivity(this, para, AtomRequestCode.road_define_horizontal_start_point_define);
		}
		
		/// <summary>
		/// Detaches OnClose from any earlier dialog before replacing it, so only the newest dialog
		/// can start a survey.
		/// </summary>
		private void startPointMeasure_Click(object sender, EventArgs e)
		{ 
			if (antennaFragment != null)
			{
				antennaFragment.OnClose -= AntennaFragment_OnClose;
			}
			antennaFragment = null;
			
			antennaFragment = new AntennaFragment();
			antennaFragment.OnClose += this.AntennaFragment_OnClose;
			antennaFragment.closeId = AtomRequestCode.road_define_horizontal_start_point_measure;
			antennaFragment.Show(FragmentManager, AtomConst.AntennaFragmentTag);
		}

		/// <summary>
		/// The id the dialog reports becomes the survey request code. OnActivityResult uses the
		/// result only when that id matches one of the three start-point codes.
		/// </summary>
		private void AntennaFragment_OnClose(int id)
		{
			var para =
				new SurveyGnssParam()
				{ surveyType = SurveyGnssType.Point, purpose = SurveyPurpose.Select, typeActivity = GetType() };
			Methods.AtomNavMethods.StartSurveyGnssActivity(this, para, id);
		}

		/// <summary>
		/// Long click and plain click open the same action menu.
		/// </summary>
		private void HItemList_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
		{
			if (((Activities.RoadDefineActivity)Activity).IsReadMode)
			{
				return;
			}

			ItemProcess(e.Position);
		}

		private void HItemList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			if (((Activities.RoadDefineActivity)Activity).IsReadMode)
			{
				return;
			}

			ItemProcess(e.Position);
		}

		/// <summary>
		/// Builds a menu from two parallel lists; the label at position k runs the action at
		/// position k. Modify, delete and insert always appear. Move up is left out for the first
		/// element and move down for the last. Example: with 3 elements and index 0 the menu is
		/// modify, delete, insert, move down. With one element neither move entry appears. Taps are
		/// ignored while editing, so EditIndex cannot be retargeted in the middle of an edit.
		/// </summary>
		private void ItemProcess(int index)
		{
			if (EditMode)
			{
				return;
			}

			var items = new List<string>();
			var actions = new List<Action>();

			items.Add(GetString(Resource.String.modify));
			actions.Add(() =>
			{
				EditAction(index);
			});

			items.Add(GetString(Resource.String.delete));
			actions.Add(() =>
			{
				DeletAction(index);
				hItemAdapter.NotifyDataSetChanged();
			});

			items.Add(GetString(Resource.String.insert));
			actions.Add(() =>
			{
				InsertAction(index);
			});

			// Leaving this entry out for index 0 keeps MoveAction from ever being asked for
			// position -1.
			if (0 != index)
			{
				items.Add(GetString(Resource.String.actionMoveUp));
				actions.Add(() =>
				{
					MoveAction(index, index - 1);
					hItemAdapter.NotifyDataSetChanged();
				});
			}

			// Leaving this entry out for the last element keeps the target index inside the list.
			if (index != (list.Count - 1))
			{
				items.Add(GetString(Resource.String.actionMoveDown));
				actions.Add(() =>
				{
					MoveAction(index, index + 1);
					hItemAdapter.NotifyDataSetChanged();
				});
			}

			BasePopupMethods.AlertSelect(context, items, actions, Resources.GetString(Resource.String.selectAction), null);
		}

		/// <summary>
		/// Only loads the form. Nothing in the list changes until the Add button is pressed, which
		/// then takes the EditMode branch in Add. The button shows the edit label, but the click
		/// handler only tests for the insert label, so it falls through to Add().
		/// </summary>
		private void EditAction(int index)
		{
			EditMode = true;

			EditIndex = index;
			roadDefineHorizontalAdd.SetText(Resource.String.edit);

			// Reloads the start panel from list[0], so any unsaved changes the user typed there
			// are discarded.
			startPoint.Text = list[0].startPointName;
			hStartStation.Station = list[0].startStation;
			hStartNorth.DistanceText = list[0].startNorth.ToString(CultureInfo.InvariantCulture);
			hStartEast.DistanceText = list[0].startEast.ToString(CultureInfo.InvariantCulture);
			hStartAzimuth.AngleText = list[0].azimuth.ToString(CultureInfo.InvariantCulture);

			// The element type is derived from the saved data. Direction Unknown means a straight,
			// equal radii mean a curve, and anything else is a clothoid. Example: radii 0 and 5500
			// with direction Right load as a clothoid, with the start max box checked and the end
			// field showing 5500.
			if (list[EditIndex].direction == RoadItemDirection.Unknown)
			{
				// The type setter runs UpdateItemTypeView, and the direction setter runs the
				// max-box handlers. Both clear the radius fields, so in every branch the radii are
				// written after these setters.
				SelectedElementType = GetString(Resource.String.Straight);
				hItemLength.DistanceText = list[EditIndex].length.ToString(CultureInfo.InvariantCulture);
			}
			else if (list[EditIndex].startRadius == list[EditIndex].endRadius)
			{
				SelectedElementType = GetString(Resource.String.Curve);
				hItemLength.DistanceText = list[EditIndex].length.ToString(CultureInfo.InvariantCulture);
				SelectedDirectionItem = AtomTypeParseMethods.RoadDirectionToString(Resources, list[EditIndex].direction);
				hItemStartRadius.DistanceText = list[EditIndex].startRadius.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				SelectedElementType = GetString(Resource.String.Clothoid);
				hItemLength.DistanceText = list[EditIndex].length.ToString(CultureInfo.InvariantCulture);
				SelectedDirectionItem = AtomTypeParseMethods.RoadDirectionToString(Resources, list[EditIndex].direction);
				// Setting Checked from code does not raise Click. The handler is therefore called
				// directly to clear and lock the field, or to unlock it, so the field matches the
				// box.
				if (list[EditIndex].startRadius == radiusInfinity || list[EditIndex].startRadius == 0)
				{
					hItemsStartRadiusMax.Checked = true;
					roadDefineHorizontalItemsStartRadiusMax_Click(hItemsStartRadiusMax, null);
				}
				else
				{
					hItemsStartRadiusMax.Checked = false;
					roadDefineHorizontalItemsStartRadiusMax_Click(hItemsStartRadiusMax, null);
					hItemStartRadius.DistanceText = list[EditIndex].startRadius.ToString(CultureInfo.InvariantCulture);
				}

				if (list[EditIndex].endRadius == radiusInfinity || list[EditIndex].endRadius == 0)
				{
					hItemsEndRadiusMax.Checked = true;
					roadDefineHorizontalItemsEndRadiusMax_Click(hItemsEndRadiusMax, null);
				}
				else
				{
					hItemsEndRadiusMax.Checked = false;
					roadDefineHorizontalItemsEndRadiusMax_Click(hItemsEndRadiusMax, null);
					hItemEndRadius.DistanceText = list[EditIndex].endRadius.ToString(CultureInfo.InvariantCulture);
				}
			}

			ItemShow = true;
			StartShow = false;
		}

        private void DeletAction(int index)
        {
			// 0번째 Start 값 유지
			string startPointName = list[0].startPointName;
			double startStation = list[0].startStation;
			double startNorth = list[0].startNorth;
			double startEast = list[0].startEast;
			double azimuth = list[0].azimuth;

			// The start values were saved first because removing index 0 would lose them. They are
			// copied onto whichever element becomes first. Example: deleting A from A, B, C gives
			// B A's start station and coordinates. RefreshHorizontal then restarts the chain from
			// that station. If the list becomes empty, the saved values are dropped.
			list.RemoveAt(index);

			if (list.Count > 0)
            {
				list[0].startPointName = startPointName;
				list[0].startStation = startStation;
				list[0].startNorth = startNorth;
				list[0].startEast = startEast;
				list[0].azimuth = azimuth;
            }
			RefreshHorizontal();
		}

		/// <summary>
		/// Only arms insert mode by relabelling the button and remembering the position. The
		/// element is created when the button is pressed.
		/// </summary>
		private void InsertAction(int index)
		{
			roadDefineHorizontalAdd.SetText(Resource.String.insert);
			insertIndex = index;

			ItemShow = true;
			StartShow = false;
		}

		/// <summary>
		/// Swaps two elements. Out-of-range or equal indexes do nothing, including a move to an
		/// empty slot.
		/// </summary>
		private void MoveAction(int sourceIndex, int targetIndex)
		{
			if (sourceIndex >= 0 && sourceIndex < list.Count &&
				targetIndex >= 0 && targetIndex < list.Count &&
				sourceIndex != targetIndex)
			{
				// 0번째 Start 값 유지
				string startPointName = list[0].startPointName;
				double startStation = list[0].startStation;
				double startNorth = list[0].startNorth;
				double startEast = list[0].startEast;
				double azimuth = list[0].azimuth;

				// Start values are saved before the swap and written onto the new index 0 after
				// it. Example: moving B from 1 to 0 gives B the start values. A keeps its old
				// start fields, but RefreshHorizontal overwrites A's startStation, and only
				// list[0]'s other start fields are read here.
				var tmp = list[sourceIndex];
				list[sourceIndex] = list[targetIndex];
				list[targetIndex] = tmp;

				list[0].startPointName = startPointName;
				list[0].startStation = startStation;
				list[0].startNorth = startNorth;
				list[0].startEast = startEast;
				list[0].azimuth = azimuth;

				RefreshHorizontal();
            }
		}

		private void roadDefineHorizontalItemType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			try
			{
				// A selection equal to the spinner's Tag is skipped, and a null Tag lets every
				// selection through. Any exception, such as a Tag that is not an int, is logged
				// and not rethrown.
				if ((sender as Spinner).Tag == null || (int)(sender as Spinner).Tag != e.Position)
				{
					SelectedElementType = RoadElementTypeItems[e.Position];
				}
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		/// <summary>
		/// Other methods also call this with e set to null to sync the field with the box, so it
		/// must not use e. A checked box empties the field, shows the max radius as a hint and
		/// disables the field. An unchecked box clears the value and enables both the field and the
		/// direction spinner.
		/// </summary>
		private void roadDefineHorizontalItemsEndRadiusMax_Click(object sender, EventArgs e)
		{
			var chk = (CheckBox)sender;

			if (chk.Checked)
			{
				hItemEndRadius.Text = "";
				hItemEndRadius.Hint = radiusInfinity.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				hItemEndRadius.DistanceText = "";
				hItemDirection.Enabled = true;
			}

			hItemEndRadius.Enabled = !chk.Checked;
		}

		private void roadDefineHorizontalItemsStartRadiusMax_Click(object sender, EventArgs e)
		{
			var chk = (CheckBox)sender;

			if (chk.Checked)
			{
				hItemStartRadius.Text = "";
				hItemStartRadius.Hint = radiusInfinity.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				hItemStartRadius.DistanceText = "";
				hItemDirection.Enabled = true;
			}

			hItemStartRadius.Enabled = !chk.Checked;
		}

		public List<string> RoadElementTypeItems
		{
			get
			{
				return roadElementTypeItems;
			}
			set
			{
				roadElementTypeItems = value;
			}
		}

		/// <summary>
		/// The getter returns null until a set succeeds. UpdateItemTypeView and Add call Equals on
		/// it, so InitConfig must have set it first.
		/// </summary>
		public string SelectedElementType
		{
			get
			{
				return selectedElementType;
			}
			set
			{
				// When the value is not found or the selection fails, the old value and the row
				// layout stay as they were.
				bool ret = hItemType.SetSpinnerSelection(BaseCollectionMethods.GetConstIndex(RoadElementTypeItems, value));

				if (ret)
                {
					selectedElementType = value;
					UpdateItemTypeView();
				}
			}
		}

		/// <summary>
		/// Straight shows only the length row. Curve adds direction and a single radius labelled
		/// Radius, with its max box hidden and unchecked. Clothoid shows a start and an end radius,
		/// each with a max box. Every switch resets the boxes through the handlers, which also
		/// clears the radius fields.
		/// </summary>
		private void UpdateItemTypeView()
		{
			if (SelectedElementType.Equals(GetString(Resource.String.Straight)))
			{
				roadItemLengthRow.Visibility = ViewStates.Visible;
				roadItemDirectionRow.Visibility = ViewStates.Gone;
				roadItemStartRadiusRow.Visibility = ViewStates.Gone;
				roadItemEndRadiusRow.Visibility = ViewStates.Gone;
			}
			else if (SelectedElementType.Equals(GetString(Resource.String.Curve)))
			{
				roadItemLengthRow.Visibility = ViewStates.Visible;
				roadItemDirectionRow.Visibility = ViewStates.Visible;
				roadItemStartRadiusRow.Visibility = ViewStates.Visible;
				hItemsStartRadiusMax.Visibility = ViewStates.Gone;
				hItemsStartRadiusMax.Checked = false;
				roadDefineHorizontalItemsStartRadiusMax_Click(hItemsStartRadiusMax, null);
				roadItemEndRadiusRow.Visibility = ViewStates.Gone;
				hStartRadiusText.SetText(Resource.String.Radius);
			}
			else
			{
				roadItemLengthRow.Visibility = ViewStates.Visible;
				roadItemDirectionRow.Visibility = ViewStates.Visible;
				roadItemStartRadiusRow.Visibility = ViewStates.Visible;
				hItemsStartRadiusMax.Visibility = ViewStates.Visible;
				hItemsStartRadiusMax.Checked = false;
				roadDefineHorizontalItemsStartRadiusMax_Click(hItemsStartRadiusMax, null);
				roadItemEndRadiusRow.Visibility = ViewStates.Visible;
				hItemsEndRadiusMax.Checked = false;
				roadDefineHorizontalItemsEndRadiusMax_Click(hItemsEndRadiusMax, null);
				hStartRadiusText.SetText(Resource.String.StartRadius);
			}
		}

		public List<string> RoadDirectionItems
		{
			get
			{
				return roadDirectionItems;
			}
			set
			{
				roadDirectionItems = value;
			}
		}

		/// <summary>
		/// A value that maps to Unknown forces both ends to max and locks the boxes. Any other
		/// direction unchecks and unlocks them. The handlers then bring the radius fields in line
		/// with the boxes.
		/// </summary>
		public string SelectedDirectionItem
		{
			get
			{
				return selectedDirectionItem;
			}
			set
			{
				bool ret = hItemDirection.SetSpinnerSelection(BaseCollectionMethods.GetConstIndex(RoadDirectionItems, value));

				if (ret)
				{
					selectedDirectionItem = value;

					// Mapping the display string back to the direction enum depends on
					// RoadDirectionToString and GetRoadDirectionByString using the same strings.
					bool isStraightDirection =
						RoadItemDirection.Unknown
						== AtomTypeParseMethods.GetRoadDirectionByString(
							context.Resources, SelectedDirectionItem);

					hItemsStartRadiusMax.Checked = isStraightDirection;
					hItemsEndRadiusMax.Checked = isStraightDirection;

					hItemsStartRadiusMax.Enabled = !isStraightDirection;
					hItemsEndRadiusMax.Enabled = !isStraightDirection;

					roadDefineHorizontalItemsStartRadiusMax_Click(hItemsStartRadiusMax, null);
					roadDefineHorizontalItemsEndRadiusMax_Click(hItemsEndRadiusMax, null);
				}
			}
		}

		private void roadDefineHorizontalItemDirection_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			try
			{
				if ((sender as Spinner).Tag == null || (int)(sender as Spinner).Tag != e.Position)
				{
					SelectedDirectionItem = roadDirectionItems[e.Position];
				}
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}

		/// <summary>
		/// The mode comes from the button label. The insert label appends and then moves the new
		/// element into place; any other label calls Add(), which edits or appends depending on
		/// EditMode.
		/// </summary>
		private void roadDefineHorizontalAdd_Click(object sender, EventArgs e)
		{
			string ACT = roadDefineHorizontalAdd.Text;

			// Insert mode is recorded only in the button label, so this test relies on the label
			// still being exactly the insert string.
			if (ACT == Resources.GetString(Resource.String.insert))
			{
				int countBefore = list.Count;
				Add(false);
				// The move runs only if Add actually appended, because validation failures return
				// early without changing the list. The new item moves up from the end into
				// insertIndex, one place at a time, so the items from there on shift down by one.
				if (list.Count > countBefore)
				{
					// Example: four elements at 0 to 3 with insertIndex 1. The new element lands
					// at 4, and swaps 4↔3, 3↔2 and 2↔1 bring it to 1. The old elements 1 to 3 move
					// to 2 to 4. Each MoveAction call also re-chains the stations.
					for (int i = list.Count - 1; i > insertIndex; i--) MoveAction(i, i - 1);
					roadDefineHorizontalAdd.SetText(Resource.String.editclear);
				}
			}
			else
			{
				Add();
			}
		}

		/// <summary>
		/// Parses the whole form, validates it, derives radii and direction from the element type,
		/// then either overwrites the element being edited or appends a new one. It finishes by
		/// re-stamping the start values, re-chaining the stations, refreshing the list and
		/// resetting the form to Straight. Any validation failure shows an alert and returns with
		/// the list unchanged. showSuccess false suppresses the toast for the insert path.
		/// </summary>
		private void Add(bool showSuccess = true)
        {
			BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);

			double startStation = hStartStation.Station;
			double startNorth = ValueParseMethods.DoubleParse(hStartNorth.DistanceText);
			double startEast = ValueParseMethods.DoubleParse(hStartEast.DistanceText);
			double azimuth = ValueParseMethods.DoubleParse(hStartAzimuth.AngleText);

			double length = ValueParseMethods.DoubleParse(hItemLength.DistanceText);
			double startRadius = ValueParseMethods.DoubleParse(hItemStartRadius.DistanceText);
			double endRadius = ValueParseMethods.DoubleParse(hItemEndRadius.DistanceText);

			// NaN is treated as missing input. The start point, station, azimuth and length must
			// all be present whatever the element type.
			if (double.IsNaN(startStation) ||
				double.IsNaN(startNorth) || double.IsNaN(startEast) ||
				double.IsNaN(azimuth) || double.IsNaN(length))
			{
				BasePopupMethods.AlertOK(context, Resource.String.no_input);
				return;
			}

			// A zero or negative length is rejected, because stations are chained by adding
			// lengths.
			if (length <= 0)
			{
				BasePopupMethods.AlertOK(context, Resource.String.wrongValue);
				return;
			}
			
			RoadItemDirection direction = AtomTypeParseMethods.GetRoadDirectionByString(context.Resources, SelectedDirectionItem);
			// A straight ignores the radius fields and the direction spinner. Both ends get
			// radiusInfinity and the direction becomes Unknown, which EditAction later reads back
			// as Straight.
			if (SelectedElementType.Equals(GetString(Resource.String.Straight)))
			{
				startRadius = radiusInfinity;
				endRadius = radiusInfinity;
				direction = RoadItemDirection.Unknown;
			}
			else if (SelectedElementType.Equals(GetString(Resource.String.Curve)))
			{
				// A curve has one radius, so the end equals the start. An empty radius field stays
				// NaN and is rejected below.
				endRadius = startRadius;
			}
			else
			{
				// For a clothoid, a checked max box replaces that end with radiusInfinity. An
				// unchecked box keeps the typed value, so an empty unchecked field fails the NaN
				// check.
				if (hItemsStartRadiusMax.Checked)
				{
					startRadius = radiusInfinity;
				}
				if (hItemsEndRadiusMax.Checked)
				{
					endRadius = radiusInfinity;
				}
			}

			if (double.IsNaN(startRadius) || double.IsNaN(endRadius))
			{
				BasePopupMethods.AlertOK(context, Resource.String.no_input);
				return;
			}
		
			// 수정
			if (EditMode)
            {
				// Editing changes only the element's own data. Its stations are recomputed by
				// RefreshHorizontal.
				list[EditIndex].length = length;
				list[EditIndex].startRadius = startRadius;
				list[EditIndex].endRadius = endRadius;
				list[EditIndex].direction = direction;

				roadDefineHorizontalAdd.SetText(Resource.String.editclear);
				EditMode = false;
				EditIndex = -1;
			}
			// 추가
			else
			{
				var item = new RoadHorizontalDefineItem();
				item.length = length;
				item.startRadius = startRadius;
				item.endRadius = endRadius;
				item.direction = direction;

				list.Add(item);
			}

			// 0번째 Start 값 세팅
			list[0].startPointName = startPoint.Text;
			list[0].startStation = startStation;
			list[0].startNorth = startNorth;
			list[0].startEast = startEast;
			list[0].azimuth = azimuth;

			// The start panel is copied onto list[0] in both edit and add modes, so any save also
			// stores start-panel changes. On the very first add, the new element is list[0] and
			// receives them.
			RefreshHorizontal();
			hItemAdapter.NotifyDataSetChanged();

			hItemLength.DistanceText = "";
			hItemStartRadius.DistanceText = "";
			hItemEndRadius.DistanceText = "";
			SelectedElementType = GetString(Resource.String.Straight);

			if (showSuccess)
			{
				BasePopupMethods.ToastShow(context, Resource.String.suceess, ToastLength.Short);
			}
		}

		/// <summary>
		/// Chains stations along the list. The first element keeps its startStation, and each later
		/// one starts at its predecessor's endStation. Example: start 100 and lengths 300 then 200
		/// give 100 to 400 and 400 to 600. An empty list is left as it is.
		/// </summary>
		private bool RefreshHorizontal()
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (i == 0)
				{
					list[0].endStation = list[0].startStation + list[0].length;
				}
				else
				{
					list[i].startStation = list[i - 1].endStation;
					list[i].endStation = list[i].startStation + list[i].length;
				}
			}

			return true;
		}
		/// <summary>
		/// Each assignment reapplies visibility, even when the value has not changed.
		/// </summary>
		public bool StartShow
		{
			get
			{
				return startShow;
			}
			set
			{
				startShow = value;
				SetStartParameterVisibility(startShow);
			}
		}

		/// <summary>
		/// Same pattern as StartShow, for the element panel.
		/// </summary>
		public bool ItemShow
		{
			get
			{
				return itemsShow;
			}
			set
			{
				itemsShow = value;
				SetItemParameterVisibility(itemsShow);
			}
		}

		/// <summary>
		/// The three start-point request codes share one handling path. The result carries a JSON
		/// PointPoco under NavBackKey.
		/// </summary>
		public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			try
			{
				if (requestCode == AtomRequestCode.road_define_horizontal_start_point_select ||
					requestCode == AtomRequestCode.road_define_horizontal_start_point_define ||
					requestCode == AtomRequestCode.road_define_horizontal_start_point_measure )
				{
					if (resultCode == Result.Ok)
					{
						var selectedPoint = JsonConvert.DeserializeObject<PointPoco>(data.GetStringExtra(ConstValue.NavBackKey));

						// Only the name, north and east are filled; the station and azimuth stay
						// as typed. The values reach list[0] only when Add runs next. Any failure,
						// such as missing data, is logged.
						startPoint.Text = selectedPoint.Name;
						hStartNorth.DistanceText = selectedPoint.North.ToString(CultureInfo.InvariantCulture);
						hStartEast.DistanceText = selectedPoint.East.ToString(CultureInfo.InvariantCulture);
					}
				}
			}
			catch (Exception ex)
			{
				this.Logger().Error(ex.ToString());
			}
		}
	}
}
