/*
 * Lets the user build and edit the ordered list of horizontal intersection points of a road. It
 * works directly on the list held in the hosting RoadDefineActivity's road data. A point's north
 * and east can be typed in, or filled from a selected, defined or GNSS-measured point that comes
 * back through OnActivityResult. The Add button then appends a new point, saves an edit, or
 * inserts before a chosen item, depending on the state left by the item menu. Outside read mode,
 * tapping a list item opens that menu with modify, delete, insert and move actions. When the
 * fragment is destroyed outside read mode, a road with no horizontal method yet and at least one
 * point is marked as defined by intersections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Droid.Activities;
using App.Droid.Adapters;
using App.Droid.Methods;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using Brimeto.Ems.Cross;
using Utils.Pcl.Methods;
using Log = Brimeto.Ems.Cross.Log;

namespace App.Droid.Fragments
{
    /// <summary>
    ///     方案设计，路线设计-线段定义（交点）
    /// </summary>
    public class RoadDefineHorizontalIntersectionFragment : AtomBaseFragment
    {
        #region 字段

        /// <summary>
        /// Once OnCreateView has run, this is the same instance as RoadInfo.listIntersectionPoints,
        /// so every add, delete or move here changes the road data itself.
        /// </summary>
        private List<IntersectionPoint> list;     // 交点列表

        // 交点
        private ListView hItemList;
        /// <summary>
        /// Built in FindViews over list; code that changes list in place calls NotifyDataSetChanged
        /// afterwards to refresh the rows.
        /// </summary>
        private ListViewRoadIntersectionPointAdapter hItemAdapter;

        /// <summary>
        /// Tapping this row toggles ItemShow, which shows or hides the parameter table and swaps
        /// the show and hide icons.
        /// </summary>
        private RelativeLayout hPIParameterRow;
        private ImageView hPIParameterShow;
        private ImageView hPIParameterHide;
        private TableLayout hPIParameterTable;

        private TextView point;
        private ImageButton pointSelect;          // 点图标
        private ImageButton pointMeasure;         // 测量点按钮
        private ImageButton pointDefine;          // 定义点按钮
        private DistanceEditText hPINorth;        // HPINorth输入框
        private DistanceEditText hPIEast;         // HPIEast输入框
        private StationEditText hPIStation;       // 里程输入框
        private DistanceEditText hPIRadius;       // 半径输入框
        private DistanceEditText hPILs1;          // Ls1输入框
        private DistanceEditText hPILs2;          // Ls2输入框
        private TextView radiusText;              // 半径单位
        private TextView ls1Text;                 // Ls1单位
        private TextView ls2Text;                 // Ls2单位
        private Button roadDefineHorizontalAdd;   // HPI增加按钮                            

        /// <summary>
        /// Index before which the next point is inserted; set by InsertAction and used only when
        /// the Add button carries the insert text.
        /// </summary>
        private int insertIndex;                  // 插入列表位置
        private AntennaFragment antennaFragment;
        /// <summary>
        /// True from choosing Modify until a successful save; while it is set, the item menu does
        /// not open and Add writes into list[EditIndex] instead of adding a point.
        /// </summary>
        private bool EditMode;                    // 修改采集点坐标

        #endregion

        #region 初始化(生命周期，控件，数据，配置)

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The hosting activity must be a RoadDefineActivity, or the cast throws. list is taken
            // from its road data before base.OnCreateView is called; FindViews passes this same
            // list to the adapter.
            var activity = (RoadDefineActivity)Activity;

            // 交点
            list = activity.roadPoco.RoadInfo.listIntersectionPoints;
            // When the road has no list yet, a new list is created and assigned back to
            // RoadInfo, so points added to it are seen by the activity and by OnDestroy.
            if (list == null)
            {
                list = new List<IntersectionPoint>();
                activity.roadPoco.RoadInfo.listIntersectionPoints = list;
            }

            activity.IsShowMap = true;
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnDestroy()
        {
            var activity = (RoadDefineActivity)Activity;

            // In read mode the road's definition method is left as it is.
            if (!activity.IsReadMode)
            {
                // 设定为交点线路
                if (activity.roadPoco.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.None)
                {
                    // Relies on the list not being null, which OnCreateView ensures. A method
                    // other than None is never replaced, and an empty list leaves None in place.
                    if (activity.roadPoco.RoadInfo.listIntersectionPoints.Count > 0)
                    {
                        activity.roadPoco.RoadInfo.horizontalDefineMethod = RoadHorizontalDefineMethod.Intersection;
                    }
                }
            }

            base.OnDestroy();
        }

        /// <summary>
        ///     销毁控件事件
        /// </summary>
        protected override void DestroyEvents()
        {
            // Each handler is removed only if its view was found, mirroring the subscriptions made
            // in InitViews.
            if (pointSelect != null)
            {
                pointSelect.Click -= pointSelect_Click;
            }

            if (pointDefine != null)
            {
                pointDefine.Click -= pointDefine_Click;
            }

            if (pointMeasure != null)
            {
                pointMeasure.Click -= pointMeasure_Click;
            }

            // 交点添加界面

            if (hPIParameterRow != null)
            {
                hPIParameterRow.Click -= roadDefineHorizontalPIParameterRow_Click;
            }

            if (roadDefineHorizontalAdd != null)
            {
                roadDefineHorizontalAdd.Click -= roadDefineHorizontalAdd_Click;
            }

            // 交点列表

            if (hItemList != null)
            {
                hItemList.ItemClick -= HItemList_ItemClick;
                hItemList.ItemLongClick -= HItemList_ItemLongClick;
            }
        }

        protected override void DestroyObjects()
        {
            // Disposes the adapter created in FindViews.
            BaseDisposeMethods.DisposeAdapter(hItemAdapter);
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.RoadDefineHorizontalIntersectionFragment, container, false);
        }

        protected override void FindViews()
        {
            // 交点列表

            hItemList = BaseViewMethods.FindViewById<ListView>(viewList, view, Resource.Id.roadDefineHorizontalIntersectionItemList);
            // The adapter gets the shared list itself, so deleting, moving or adding points only
            // needs a NotifyDataSetChanged call to show up.
            hItemAdapter = new ListViewRoadIntersectionPointAdapter(context, list);

            // 交点添加界面

            hPIParameterRow = BaseViewMethods.FindViewById<RelativeLayout>(viewList, view, Resource.Id.roadDefineHorizontalHPIParameterRow);
            hPIParameterShow = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalHPIParameterShow);
            hPIParameterHide = BaseViewMethods.FindViewById<ImageView>(viewList, view, Resource.Id.roadDefineHorizontalHPIParameterHide);
            hPIParameterTable = BaseViewMethods.FindViewById<TableLayout>(viewList, view, Resource.Id.roadDefineHorizontalHPIParameterTable);

            point = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalIntersectionAddPoint);
            pointSelect = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalIntersectionPointSelect);
            pointMeasure = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalIntersectionPointMeasure);
            pointDefine = BaseViewMethods.FindViewById<ImageButton>(viewList, view, Resource.Id.roadDefineHorizontalIntersectionPointDefine);

            hPINorth = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPINorth);
            hPIEast = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPIEast);
            hPIStation = BaseViewMethods.FindViewById<StationEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPIStation);
            hPIRadius = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPIRadius);
            hPILs1 = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPILs1);
            hPILs2 = BaseViewMethods.FindViewById<DistanceEditText>(viewList, view, Resource.Id.roadDefineHorizontalHPILs2);

            radiusText = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalHPIRadiusText);
            ls1Text = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalHPILs1Text);
            ls2Text = BaseViewMethods.FindViewById<TextView>(viewList, view, Resource.Id.roadDefineHorizontalHPILs2Text);
            // Appends a space and the localized meter unit to the label text coming from the
            // layout.
            radiusText.Text = radiusText.Text + " " + Resources.GetString(Resource.String.SI_Meter);
            ls1Text.Text = ls1Text.Text + " " + Resources.GetString(Resource.String.SI_Meter);
            ls2Text.Text = ls2Text.Text + " " + Resources.GetString(Resource.String.SI_Meter);

            roadDefineHorizontalAdd = BaseViewMethods.FindViewById<Button>(viewList, view, Resource.Id.roadDefineHorizontalAdd);
        }

        protected override void InitFields()
        {
        }

        protected override void InitConfig()
        {
            // The ItemShow setter makes the parameter table visible, so the read-mode branch below
            // must run after it to hide the table again.
            ItemShow = true;
            EditMode = false;
            // An EditIndex of -1 means that no item is being edited.
            EditIndex = -1;

            if (((RoadDefineActivity)Activity).IsReadMode)
            {
                roadDefineHorizontalAdd.Visibility = ViewStates.Gone;
                hPIParameterRow.Visibility = ViewStates.Gone;
                hPIParameterTable.Visibility = ViewStates.Gone;
            }
            else
            {
                roadDefineHorizontalAdd.Visibility = ViewStates.Visible;
                hPIParameterRow.Visibility = ViewStates.Visible;
                hPIParameterTable.Visibility = ViewStates.Visible;
            }
        }

        protected override void InitViews()
        {
            // 交点

            pointSelect.Click += pointSelect_Click;
            pointDefine.Click += pointDefine_Click;
            pointMeasure.Click += pointMeasure_Click;

            hItemList.Adapter = hItemAdapter;

            // 交点添加界面

            hPIParameterRow.Click += roadDefineHorizontalPIParameterRow_Click;

            // 交点列表

            hItemList.ItemClick += HItemList_ItemClick;
            hItemList.ItemLongClick += HItemList_ItemLongClick;

            roadDefineHorizontalAdd.Click += roadDefineHorizontalAdd_Click;
        }

        /// <summary>
        ///     选择界面
        /// </summary>
        private void pointSelect_Click(object sender, EventArgs e)
        {
            var param = new ViewPointsParam
            {
                typeActivity = GetType(),
                viewPointsType = ViewPointsType.ViewAndSelect
            };

            // Opens the data-points list in view-and-select mode; the chosen point comes back
            // through OnActivityResult under the select request code.
            AtomNavMethods.StartDataPointsActivity(this, param, AtomRequestCode.road_define_horizontal_pi_point_select);
        }

        /// <summary>
        ///     定义界面
        /// </summary>
        private void pointDefine_Click(object sender, EventArgs e)
        {
            var param = new DefineParam { typeActivity = GetType() };
            // The defined point comes back through OnActivityResult under the define request code.
            AtomNavMethods.StartDefinePointActivity(this, param, AtomRequestCode.road_define_horizontal_pi_point_define);
        }

        private void pointMeasure_Click(object sender, EventArgs e)
        {
            // The handler is detached from any earlier dialog, so only the newly shown one can
            // start a survey when it closes.
            if (antennaFragment != null)
            {
                antennaFragment.OnClose -= AntennaFragment_OnClose;
            }

            antennaFragment = null;
            antennaFragment = new AntennaFragment();
            antennaFragment.OnClose += AntennaFragment_OnClose;

            // OnActivityResult accepts only the three point request codes, so the id later passed
            // to AntennaFragment_OnClose must match this measure code for the measured point to
            // fill the fields.
            antennaFragment.closeId = AtomRequestCode.road_define_horizontal_pi_point_measure;
            antennaFragment.Show(FragmentManager, AtomConst.AntennaFragmentTag);
        }

        private void AntennaFragment_OnClose(int id)
        {
            var param = new SurveyGnssParam
            {
                surveyType = SurveyGnssType.Point,
                purpose = SurveyPurpose.Select,
                typeActivity = GetType()
            };

            // The id becomes the request code of the GNSS survey, run in point and select mode,
            // whose result is handled in OnActivityResult.
            AtomNavMethods.StartSurveyGnssActivity(this, param, id);
        }

        private void HItemList_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            if (!((RoadDefineActivity)Activity).IsReadMode)
            {
                // Long click and plain click open the same menu; both are ignored in read mode.
                ItemProcess(e.Position);
            }
        }

        private void HItemList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (!((RoadDefineActivity)Activity).IsReadMode)
            {
                ItemProcess(e.Position);
            }
        }

        /// <summary>
        /// Builds parallel lists of labels and actions for a selection popup, adding them in pairs
        /// so that strings[i] always runs actions[i]. Move up is left out for the first item and
        /// move down for the last. For example, with three points, index 2 offers Modify, Delete,
        /// Insert and Move up only.
        /// </summary>
        private void ItemProcess(int index)
        {
            // While an edit is pending the menu is not shown, so the list cannot be reordered or
            // shortened under EditIndex.
            if (EditMode)
            {
                return;
            }

            var strings = new List<string>();
            var actions = new List<Action>();

            strings.Add(GetString(Resource.String.SI_Modify));
            actions.Add(() => { EditAction(index); });

            strings.Add(GetString(Resource.String.SI_Delete));
            actions.Add(() =>
            {
                // Removes the point at once, without asking for confirmation.
                list.RemoveAt(index);
                hItemAdapter.NotifyDataSetChanged();
            });

            strings.Add(GetString(Resource.String.SI_InsertNewRecode));
            actions.Add(() => { InsertAction(index); });

            // move up
            if (index != 0)
            {
                strings.Add(GetString(Resource.String.SI_MoveUp));
                actions.Add(() =>
                {
                    // The point swaps places with its neighbour, so only these two entries change
                    // position.
                    MoveAction(index, index - 1);
                    hItemAdapter.NotifyDataSetChanged();
                });
            }

            // move down
            if (index != list.Count - 1)
            {
                strings.Add(GetString(Resource.String.SI_MoveDown));
                actions.Add(() =>
                {
                    MoveAction(index, index + 1);
                    hItemAdapter.NotifyDataSetChanged();
                });
            }

            BasePopupMethods.AlertSelect(context, strings, actions, Resources.GetString(Resource.String.SI_Operate), null);
        }

        private int EditIndex = -1;   // 修改或插入列表位置

        /// <summary>
        /// Loads the chosen point into the input fields and switches the Add button to save mode;
        /// the point itself changes only when Add succeeds. Numbers are written with the invariant
        /// culture, so they use '.' as the decimal separator in any locale.
        /// </summary>
        private void EditAction(int index)
        {
            EditMode = true;
            EditIndex = index;

            roadDefineHorizontalAdd.SetText(Resource.String.SI_SaveModify);
            hPIStation.Station = list[EditIndex].pointStation;
            hPINorth.DistanceText = list[EditIndex].pointNorth.ToString(CultureInfo.InvariantCulture);
            hPIEast.DistanceText = list[EditIndex].pointEast.ToString(CultureInfo.InvariantCulture);
            hPIRadius.DistanceText = list[EditIndex].pointCurveRadius.ToString(CultureInfo.InvariantCulture);
            hPILs1.DistanceText = list[EditIndex].pointTransitionCurveLS1.ToString(CultureInfo.InvariantCulture);
            hPILs2.DistanceText = list[EditIndex].pointTransitionCurveLS2.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Leaves the fields and the list untouched. It only sets up the next Add click to insert
        /// before index, and opens the parameter table so the user can enter the point.
        /// </summary>
        private void InsertAction(int index)
        {
            roadDefineHorizontalAdd.SetText(Resource.String.SI_InsertNewRecode);
            insertIndex = index;
            ItemShow = true;
        }

        /// <summary>
        ///     移动
        /// </summary>
        /// <param name="sourceIndex">移动对象</param>
        /// <param name="targetIndex">目标对象</param>
        private void MoveAction(int sourceIndex, int targetIndex)
        {
            // Out-of-range indices, or two equal indices, leave the list unchanged.
            if (sourceIndex >= 0 && sourceIndex < list.Count && targetIndex >= 0 && targetIndex < list.Count &&
                sourceIndex != targetIndex)
            {
                var temp = list[sourceIndex];
                list[sourceIndex] = list[targetIndex];
                list[targetIndex] = temp;
            }
        }

        /// <summary>
        ///     添加按钮
        /// </summary>
        private void roadDefineHorizontalAdd_Click(object sender, EventArgs e)
        {
            // The mode is read from the button's current text. The insert text selects the insert
            // path; any other text, add or save-modify, goes straight to Add, which checks
            // EditMode itself.
            if (roadDefineHorizontalAdd.Text == Resources.GetString(Resource.String.SI_InsertNewRecode))
            {
                var count = list.Count;
                // Because the insert path passes false, Add shows no success toast here.
                Add(false);
                // A new point sits at index count and is moved to insertIndex. For example, with
                // [A, B, C] and insertIndex 1, the appended D ends up as [A, D, B, C]. If Add
                // rejected the input, the count is unchanged and nothing moves.
                if (list.Count > count && insertIndex >= 0 && insertIndex < count)
                {
                    var inserted = list[count];
                    list.RemoveAt(count);
                    list.Insert(insertIndex, inserted);
                    hItemAdapter.NotifyDataSetChanged();
                }
                // The button returns to add mode even when the input was rejected, so the user
                // must choose insert from the menu again.
                roadDefineHorizontalAdd.SetText(Resource.String.SI_Add);
            }
            else
            {
                Add();
            }
        }

        /// <summary>
        ///     添加
        /// </summary>
        /// <param name="showSuccess">显示添加成功</param>
        private void Add(bool showSuccess = true)
        {
            // North and east must both be valid; otherwise an alert is shown and the fields keep
            // what was typed. Station, radius and the two transition lengths are optional. Each is
            // written only when it holds a valid number, so in edit mode a blank field keeps the
            // stored value, and in add mode the new point keeps its default.
            BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);

            // A NaN result from DoubleParse is treated as invalid input by the check below.
            var north = ValueParseMethods.DoubleParse(hPINorth.DistanceText);
            var east = ValueParseMethods.DoubleParse(hPIEast.DistanceText);

            if (double.IsNaN(north) || double.IsNaN(east))
            {
                BasePopupMethods.AlertOK(context, Resource.String.SI_InputInvalid);
                return;
            }

            if (EditMode)
            {
                // Edits the stored point in place. EditIndex still points at the same item,
                // because the item menu stays blocked while EditMode is set.
                list[EditIndex].pointNorth = north;
                list[EditIndex].pointEast = east;

                if (!double.IsNaN(hPIStation.Station))
                {
                    list[EditIndex].pointStation = hPIStation.Station;
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPIRadius.DistanceText)))
                {
                    list[EditIndex].pointCurveRadius = ValueParseMethods.DoubleParse(hPIRadius.DistanceText);
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPILs1.DistanceText)))
                {
                    list[EditIndex].pointTransitionCurveLS1 = ValueParseMethods.DoubleParse(hPILs1.DistanceText);
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPILs2.DistanceText)))
                {
                    list[EditIndex].pointTransitionCurveLS2 = ValueParseMethods.DoubleParse(hPILs2.DistanceText);
                }

                // Leaving edit mode restores the add text on the button and resets EditIndex to
                // -1.
                roadDefineHorizontalAdd.SetText(Resource.String.SI_Add);
                EditMode = false;
                EditIndex = -1;
            }
            else
            {
                var temp = new IntersectionPoint();
                temp.pointNorth = north;
                temp.pointEast = east;

                if (!double.IsNaN(hPIStation.Station))
                {
                    temp.pointStation = hPIStation.Station;
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPIRadius.DistanceText)))
                {
                    temp.pointCurveRadius = ValueParseMethods.DoubleParse(hPIRadius.DistanceText);
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPILs1.DistanceText)))
                {
                    temp.pointTransitionCurveLS1 = ValueParseMethods.DoubleParse(hPILs1.DistanceText);
                }

                if (!double.IsNaN(ValueParseMethods.DoubleParse(hPILs2.DistanceText)))
                {
                    temp.pointTransitionCurveLS2 = ValueParseMethods.DoubleParse(hPILs2.DistanceText);
                }

                list.Add(temp);
            }

            // One refresh covers both the edit path and the add path.
            hItemAdapter.NotifyDataSetChanged();

            // 清除坐标
            hPINorth.DistanceText = "";
            // The fields are cleared only after a successful add or edit; the station is reset to
            // 0 rather than emptied.
            hPIEast.DistanceText = "";
            hPIStation.Station = 0;
            hPIRadius.DistanceText = "";
            hPILs1.DistanceText = "";
            hPILs2.DistanceText = "";

            // The insert path passes false, since it reports through the list itself.
            if (showSuccess)
            {
                BasePopupMethods.ToastShow(context, Resource.String.SI_AddSuccess, ToastLength.Short);
            }
        }

        /// <summary>
        ///     添加列表隐显
        /// </summary>
        private void roadDefineHorizontalPIParameterRow_Click(object sender, EventArgs e)
        {
            ItemShow = !ItemShow;
        }

        /// <summary>
        /// The setter applies the visibility again on every assignment, even when the value does
        /// not change, which keeps the icons and the table in step with the flag.
        /// </summary>
        public bool ItemShow
        {
            get { return itemsShow; }
            set
            {
                itemsShow = value;
                SetItemParameterVisibility(itemsShow);
            }
        }

        /// <summary>
        /// Backing field for ItemShow; assign through the property so the views follow.
        /// </summary>
        private bool itemsShow = false;

        private void SetItemParameterVisibility(bool isShow)
        {
            // Only one of the two arrow icons is visible at a time.
            hPIParameterShow.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
            hPIParameterHide.Visibility = isShow ? ViewStates.Gone : ViewStates.Visible;
            hPIParameterTable.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            try
            {
                // The three ways of getting a point share the same handling; a cancelled result
                // leaves the fields untouched.
                if (requestCode == AtomRequestCode.road_define_horizontal_pi_point_select ||
                    requestCode == AtomRequestCode.road_define_horizontal_pi_point_define ||
                    requestCode == AtomRequestCode.road_define_horizontal_pi_point_measure
                    )
                {
                    if (resultCode == Result.Ok)
                    {
                        // The chosen point arrives as JSON under NavBackKey. Only its name, north
                        // and east are used, and the point is not added to the list until the user
                        // presses Add.
                        var backString = data.GetStringExtra(ConstValue.NavBackKey);
                        var tempPoint = JsonConvert.DeserializeObject<PointPoco>(backString);

                        point.Text = tempPoint.Name;
                        hPINorth.DistanceText = tempPoint.North.ToString(CultureInfo.InvariantCulture);
                        hPIEast.DistanceText = tempPoint.East.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as missing result data or unreadable JSON, is logged and
                // not rethrown.
                Log.Logger<RoadDefineHorizontalIntersectionFragment>(this).Error(ex.ToString());
            }
        }

        #endregion

    }
}
