/*
 * Lets the user build the road's vertical item list, where each item holds a slope-change station,
 * its elevation and an optional curve radius, and edits the list stored on the activity's RoadInfo
 * directly. The list is bound in OnCreateView, wrapped by an adapter in FindViews, and hooked to
 * row and button handlers in InitViews. Tapping a row opens a menu to edit, delete or move it.
 * Edit loads the row into the inputs and turns the add button into a confirm button, and EditMode
 * with EditIndex carry that state until the next click writes the values back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Droid.Activities;
using App.Droid.Adapters;
using Base.Droid;
using Base.Droid.CustomViews;
using Base.Droid.Fragments;
using Services.Pcl.Roads;
using Utils.Pcl.Methods;
using Base.Droid.Methods;
using Android.Graphics;

namespace App.Droid.Fragments
{
    class RoadDefineVerticalFragment : AtomBaseFragment
    {
        #region UI参数

        private ListView itemList;
        private ListViewRoadDefineVerticalAdapter itemAdapter;
        
        private LinearLayout verticalLayout;
        private StationEditText vSlopeStation;
        private DistanceEditText vSlopeElevation;
       
        private DistanceEditText vCurveRadius;
        private TextView curveRadius;
        private Button vItemAdd;
        #endregion

        /// <summary>
        /// The same list object held on RoadInfo, so every change here alters the road data
        /// directly.
        /// </summary>
        private List<RoadVerticalDefineItem> list;

        /// <summary>
        /// -1 when no edit is open. While EditMode is true, row menus do not open, so this index
        /// keeps pointing at the row being edited.
        /// </summary>
        private int EditIndex = -1;
        private bool EditMode = false;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The list is set up before base.OnCreateView is called, so it is non-null when
            // FindViews builds the adapter around it.
            RoadDefineActivity activity = (RoadDefineActivity)Activity;

            // When the road already has a list, it is edited in place. When it is null, a new
            // list is created and stored on RoadInfo.
            list = activity.roadPoco.RoadInfo.listVerticalItems;
            if (list == null)
            {
                list = new List<RoadVerticalDefineItem>();
                activity.roadPoco.RoadInfo.listVerticalItems = list;
            }

            activity.IsShowMap = false;
            
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override void DestroyEvents()
        {
            if (vItemAdd != null)
            {
                vItemAdd.Click -= roadDefineVerticalItemAdd_Click;
            }
            if (itemList != null)
            {
                itemList.ItemClick -= ItemList_ItemClick;
                itemList.ItemLongClick -= ItemList_ItemLongClick;
            }
        }

        protected override void DestroyObjects()
        {
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.AppSurveyMobile_Fragment_Define_Vertical, container, false);
        }

        protected override void FindViews()
        {
            // 查找控件

            itemList = viewList.FindViewById<ListView>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_Step_List);
            itemAdapter = new ListViewRoadDefineVerticalAdapter(context, list);

            verticalLayout = viewList.FindViewById<LinearLayout>(view, Resource.Id.AppSurveyMobile_Fragment_Define_VerticalItemLayout);
            vSlopeStation = viewList.FindViewById<StationEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_SlopeStation);
            vSlopeElevation = viewList.FindViewById<DistanceEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_SlopeElevation);
            vCurveRadius = viewList.FindViewById<DistanceEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_CurveRadius);
            curveRadius = viewList.FindViewById<TextView>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_CurveRadius_Label);
            // Appends a space and the unit-order string to the label text taken from the layout.
            curveRadius.Text = curveRadius.Text + " " + Resources.GetString(Resource.String.App_Liner_UnitOrder);
            vItemAdd = viewList.FindViewById<Button>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Vertical_Add);
        }

        protected override void InitFields()
        {
        }

        protected override void InitConfig()
        {
            EditMode = false;
            EditIndex = -1;
            // The input panel is hidden only in read mode. Otherwise it is shown.
            if (list != null && ((RoadDefineActivity)Activity).IsReadMode)
            {
                verticalLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                verticalLayout.Visibility = ViewStates.Visible;
            }          
        }

        protected override void InitViews()
        {
            itemList.Adapter = itemAdapter;
            itemList.ItemClick += ItemList_ItemClick;
            itemList.ItemLongClick += ItemList_ItemLongClick;
            vItemAdd.Click += roadDefineVerticalItemAdd_Click;
        }

        /// <summary>
        /// A tap and a long press both open the row menu, and both are ignored in read mode.
        /// </summary>
        private void ItemList_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            if (!((RoadDefineActivity)Activity).IsReadMode)
            {
                ItemProcess(e.Position);
            }
        }

        private void ItemList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (!((RoadDefineActivity)Activity).IsReadMode)
            {
                ItemProcess(e.Position);
            }
        }

        /// <summary>
        /// Label i in the menu runs actions[i], so labels and actions are added in pairs. The index
        /// is captured when the menu is built.
        /// </summary>
        private void ItemProcess(int index)
        {
            if (EditMode)
            {
                return;
            }

            List<String> itemStrings = new List<String>();
            List<Action> actions = new List<Action>();
            itemStrings.Add(GetString(Resource.String.App_Common_Edit));
            actions.Add(() => EditAction(index));

            itemStrings.Add(GetString(Resource.String.App_Common_Delete));
            actions.Add(() =>
            {
                list.RemoveAt(index);
                itemAdapter.NotifyDataSetChanged();
            });

            // Up is left out for the first row and Down for the last. For example, with two rows,
            // row 0 offers Edit, Delete and Down, and row 1 offers Edit, Delete and Up.
            if (index != 0)
            {
                itemStrings.Add(GetString(Resource.String.App_Liner_ElementUp));
                actions.Add(() =>
                {
                    MoveAction(index, index - 1);
                    itemAdapter.NotifyDataSetChanged();
                });
            }

            if (index != list.Count - 1)
            {
                itemStrings.Add(GetString(Resource.String.App_Liner_ElementDown));
                actions.Add(() =>
                {
                    MoveAction(index, index + 1);
                    itemAdapter.NotifyDataSetChanged();
                });
            }

            BasePopupMethods.AlertSelect(context, itemStrings, actions, Resources.GetString(Resource.String.App_Common_Alert_Choose));
        }

        /// <summary>
        /// The station is set numerically through the Station property. Elevation and radius are
        /// written as invariant-culture text, so decimals always use a dot.
        /// </summary>
        private void EditAction(int index)
        {
            EditMode = true;
            EditIndex = index;
            vItemAdd.SetText(Resource.String.App_Common_Ok);
            vSlopeStation.Station = list[EditIndex].slopeChangeStation;
            vSlopeElevation.DistanceText = list[EditIndex].slopeChangeElevation.ToString(CultureInfo.InvariantCulture);
            vCurveRadius.DistanceText = list[EditIndex].curveRadius.ToString(CultureInfo.InvariantCulture);
        }

        private void MoveAction(int sourceIndex, int targetIndex)
        {
            if (sourceIndex >= 0 && sourceIndex < list.Count && targetIndex >= 0 && targetIndex < list.Count && sourceIndex != targetIndex)
            {
                var temp = list[sourceIndex];
                list[sourceIndex] = list[targetIndex];
                list[targetIndex] = temp;
            }
        }

        /// <summary>
        /// Station and elevation are required and the radius is optional. The whole body sits in a
        /// try block whose catch logs the exception, so an error in this handler is logged instead
        /// of escaping the click event.
        /// </summary>
        private void roadDefineVerticalItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);

                // The station is read as a number directly. Only the station and the elevation are
                // checked for NaN.
                double vSSSC = vSlopeStation.Station;
                double vSISC = ValueParseMethods.DoubleParse(vSlopeElevation.DistanceText);
                double vSCR = ValueParseMethods.DoubleParse(vCurveRadius.DistanceText);

                if (Double.IsNaN(vSSSC) || Double.IsNaN(vSISC))
                {
                    BasePopupMethods.AlertOK(context, Resource.String.App_Tool_Level_Message_Input_Validate);
                    return;
                }

                if (EditMode)
                {
                    list[EditIndex].slopeChangeStation = vSSSC;
                    list[EditIndex].slopeChangeElevation = vSISC;

                    // A blank (NaN) radius gives the item's default 0, as on add.
                    list[EditIndex].curveRadius = Double.IsNaN(vSCR) ? 0 : vSCR;

                    vItemAdd.SetText(Resource.String.App_Common_Add);

                    // GetChildAt counts only the rows currently on screen, so the list position is
                    // shifted by FirstVisiblePosition. For example, editing item 7 while row 5 is
                    // at the top resets child 2. When that row is scrolled out of view the call
                    // returns null and ?. skips it.
                    itemList.GetChildAt(EditIndex - itemList.FirstVisiblePosition)?.SetBackgroundColor(Color.Transparent);

                    EditMode = false;
                    EditIndex = -1;
                }
                else
                {
                    RoadVerticalDefineItem item = new RoadVerticalDefineItem();

                    item.slopeChangeStation = vSSSC;
                    item.slopeChangeElevation = vSISC;

                    // On add, a NaN radius leaves curveRadius at the value the new item already
                    // has.
                    if (!Double.IsNaN(vSCR))
                    {
                        item.curveRadius = vSCR;
                    }
                    list.Add(item);
                    // The success toast is shown only on the add path, not after an edit.
                    BasePopupMethods.ToastShow(context, Resource.String.App_Common_Data_Success, ToastLength.Short);
                }

                // Runs after both paths so the list redraws. The station input is then reset to 0,
                // while the other two inputs are cleared to blank.
                itemAdapter.NotifyDataSetChanged();
                vSlopeStation.Station = 0;
                vSlopeElevation.DistanceText = "";
                vCurveRadius.DistanceText = "";
            }
            catch (Exception ex)
            {
                Brimeto.Ems.Cross.Log.Logger(this).Error(ex.ToString());
            }
            
        }
    }
}
