/*
 * Lets the user build the road's left and right transverse item lists, where each item holds a
 * width and a slope, and edits the lists stored on the activity's RoadInfo directly. OnCreateView
 * binds the two lists and creates empty ones if they are missing. FindViews wraps each list in its
 * own adapter, and InitViews attaches the row and button handlers. Tapping a row opens a menu to
 * edit, delete or move it. Edit loads the row into that side's inputs, and the next click of that
 * side's add button writes the values back instead of appending. Each side keeps its own edit flag
 * and index.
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
using Base.Droid.Methods;
using Services.Pcl.Roads;
using Utils.Pcl.Methods;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Brimeto.Ems.Cross;
using Services.Pcl;
using Services.Pcl.Coordinates;
using Services.Pcl.Conversion;
using Utils.Pcl;

namespace App.Droid.Fragments
{
    class RoadDefineTransverseFragment : AtomBaseFragment
    {
        #region UI参数

        private LinearLayout leftItemLayout;
        private LinearLayout rightItemLayout;
        // 左侧
        private ListView leftItemList;
        /// <summary>
        /// Built in FindViews around leftList itself, so the ListView shows changes to leftList
        /// only after NotifyDataSetChanged is called on this adapter.
        /// </summary>
        private ListViewRoadDefineTransverseAdapter leftItemAdapter;
        /// <summary>
        /// When checked, every new item added on either side is also appended to the other side.
        /// Edits to existing items are never mirrored.
        /// </summary>
        private CheckBox leftEqualRight;
        private DistanceEditText tLeftWidth;
        private PercentEditText tLeftSlope;
        private Button tLeftAdd;

        // 右侧
        private ListView rightItemList;
        private ListViewRoadDefineTransverseAdapter rightItemAdapter;
        private DistanceEditText tRightWidth;
        private PercentEditText tRightSlope;
        private Button tRightAdd;

        /// <summary>
        /// These are the same list objects held on RoadInfo, so every add, edit, delete or move
        /// here changes the road data directly.
        /// </summary>
        private List<RoadTranverseDefineItem> leftList;
        private List<RoadTranverseDefineItem> rightList;
        /// <summary>
        /// An edit flag is true from choosing Edit in a row menu until the next click of that
        /// side's add button. While it is true, row menus for that side do not open.
        /// </summary>
        private bool RightEditMode = false;
        private bool LeftEditMode = false;

        /// <summary>
        /// The edit index is the position of the item being edited, or -1 when not editing. It is
        /// only read while the matching edit flag is true.
        /// </summary>
        private int RightEditIndex = -1;
        private int LeftEditIndex = -1;
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both lists are set up before base.OnCreateView is called, so they are non-null when
            // FindViews builds the adapters around them.
            RoadDefineActivity activity=(RoadDefineActivity)Activity;

            // When the road already has a list, edits change that list in place. When it is null,
            // a new list is created and stored on RoadInfo.
            leftList = activity.roadPoco.RoadInfo.listLeftTranverseItems;
            if (leftList == null)
            {
                leftList = new List<RoadTranverseDefineItem>();
                activity.roadPoco.RoadInfo.listLeftTranverseItems = leftList;
            }

            rightList = activity.roadPoco.RoadInfo.listRightTranverseItems;
            if (rightList == null)
            {
                rightList = new List<RoadTranverseDefineItem>();
                activity.roadPoco.RoadInfo.listRightTranverseItems = rightList;
            }

            activity.IsShowMap = false;
            
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        /// <summary>
        /// Unhooks every handler attached in InitViews. The null checks let this run even when the
        /// views were never found.
        /// </summary>
        protected override void DestroyEvents()
        {
            if (tLeftAdd != null)
            {
                tLeftAdd.Click -= roadDefineTransverseLeftAdd_Click;
            }

            if (tRightAdd != null)
            {
                tRightAdd.Click -= roadDefineTransverseRightAdd_Click;
            }

            if (leftItemList != null)
            {
                leftItemList.ItemClick -= LeftItemList_ItemClick;
                leftItemList.ItemLongClick -= LeftItemList_ItemLongClick;
            }

            if (rightItemList != null)
            {
                rightItemList.ItemClick -= RightItemList_ItemClick;
                rightItemList.ItemLongClick -= RightItemList_ItemLongClick;
            }
        }

        protected override void DestroyObjects()
        {
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.AppSurveyMobile_Fragment_Define_Transverse, container, false);
        }

        protected override void FindViews()
        {
            // 查找控件
            leftEqualRight = viewList.FindViewById<CheckBox>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_LeftEqualsRight_CheckBox);

            leftItemList = viewList.FindViewById<ListView>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Left_Step_List);
            // The adapter keeps a reference to leftList, which is why later code mutates the list
            // and then notifies the adapter rather than replacing the list.
            leftItemAdapter = new ListViewRoadDefineTransverseAdapter(context, leftList);

            tLeftWidth = viewList.FindViewById<DistanceEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_LeftWidth);
            tLeftSlope = viewList.FindViewById<PercentEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Left_Slope);
            tLeftAdd = viewList.FindViewById<Button>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Left_Add);

            leftItemLayout = viewList.FindViewById<LinearLayout>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_LeftItemLayout);

            rightItemList = viewList.FindViewById<ListView>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Right_Step_List);
            rightItemAdapter = new ListViewRoadDefineTransverseAdapter(context, rightList);

            tRightWidth = viewList.FindViewById<DistanceEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_RightWidth);
            tRightSlope = viewList.FindViewById<PercentEditText>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Right_Slope);
            tRightAdd = viewList.FindViewById<Button>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_Right_Add);
            rightItemLayout = viewList.FindViewById<LinearLayout>(view, Resource.Id.AppSurveyMobile_Fragment_Define_Transverse_RightItemLayout);
        }

        protected override void InitFields()
        {
        }

        /// <summary>
        /// Clears both edit states each time the config runs, so an unfinished edit does not carry
        /// over and the next add click appends a new item.
        /// </summary>
        protected override void InitConfig()
        {
            LeftEditMode = false;
            RightEditMode = false;
            LeftEditIndex = -1;
            RightEditIndex = -1;

            RoadDefineActivity activity=(RoadDefineActivity)Activity;
            // In read mode the input panels and the mirror checkbox are hidden, and the row
            // handlers below also ignore taps, so the lists can only be viewed.
            if (activity.IsReadMode)
            {
                rightItemLayout.Visibility = ViewStates.Gone;
                leftItemLayout.Visibility = ViewStates.Gone;
                leftEqualRight.Visibility = ViewStates.Gone;
            }
            else
            {
                rightItemLayout.Visibility = ViewStates.Visible;
                leftItemLayout.Visibility = ViewStates.Visible;
                leftEqualRight.Visibility = ViewStates.Visible;
            }
        }

        protected override void InitViews()
        {
            // Adapters are set before the handlers are attached, so positions reported by the row
            // events index into the bound lists.
            leftItemList.Adapter = leftItemAdapter;
            rightItemList.Adapter = rightItemAdapter;

            leftItemList.ItemClick += LeftItemList_ItemClick;
            leftItemList.ItemLongClick += LeftItemList_ItemLongClick;

            rightItemList.ItemClick += RightItemList_ItemClick;
            rightItemList.ItemLongClick += RightItemList_ItemLongClick;

            tLeftAdd.Click += roadDefineTransverseLeftAdd_Click;
            tRightAdd.Click += roadDefineTransverseRightAdd_Click;
        }
              
        /// <summary>
        /// A tap and a long press on a row both open the same row menu, and both do nothing in read
        /// mode.
        /// </summary>
        private void RightItemList_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            RoadDefineActivity activity=(RoadDefineActivity)Activity;
            if (!activity.IsReadMode)
            {
                ItemProcess(e.Position, false, rightItemAdapter);    
            }
        }

        private void RightItemList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            RoadDefineActivity activity=(RoadDefineActivity)Activity;
            if (!activity.IsReadMode)
            {
                ItemProcess(e.Position, false, rightItemAdapter);
            }
        }

        private void LeftItemList_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            RoadDefineActivity activity=(RoadDefineActivity)Activity;
            if (!activity.IsReadMode)
            {
                ItemProcess(e.Position, true, leftItemAdapter);
            }
        }

        private void LeftItemList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            if (!activity.IsReadMode)
            {
                ItemProcess(e.Position, true, leftItemAdapter);
            }
        }
       
        /// <summary>
        /// leftOrRight is true for the left side. AlertSelect is given parallel label and action
        /// lists, so label i runs actions[i] and the two lists must always grow together. The early
        /// return while that side is editing keeps the row under edit from being deleted or moved,
        /// so its edit index stays valid until the edit is confirmed.
        /// </summary>
        private void ItemProcess(int index, bool leftOrRight, ListViewRoadDefineTransverseAdapter listItemAdapter)
        {
            if (leftOrRight && LeftEditMode)
            {
                return;
            }
            if (!leftOrRight && RightEditMode)
            {
                return;
            }

            List<RoadTranverseDefineItem> list;
            if (leftOrRight)
            {
                list = leftList;
            }
            else
            {
                list = rightList;
            }

            List<String> itemStrings = new List<String>();
            List<Action> actions = new List<Action>();
            itemStrings.Add(GetString(Resource.String.App_Common_Edit));
            // Each action captures index from when the menu was built, not from when an entry is
            // chosen.
            actions.Add(() => EditAction(index,leftOrRight));

            itemStrings.Add(GetString(Resource.String.App_Common_Delete));
            actions.Add(() =>
            {
                // Delete takes effect at once with no confirmation, and the adapter is notified so
                // the row disappears.
                list.RemoveAt(index);
                listItemAdapter.NotifyDataSetChanged();
            });

            // Up is offered only when the row is not first, and Down only when it is not last. For
            // example, with three rows, row 0 gets Edit, Delete and Down; row 1 gets all four; row
            // 2 gets Edit, Delete and Up. A single row gets only Edit and Delete.
            if (index != 0)
            {
                itemStrings.Add(GetString(Resource.String.App_Liner_ElementUp));
                actions.Add(() =>
                {
                    MoveAction(index, index - 1, list);
                    listItemAdapter.NotifyDataSetChanged();
                });
            }

            if (index != list.Count - 1)
            {
                itemStrings.Add(GetString(Resource.String.App_Liner_ElementDown));
                actions.Add(() =>
                {
                    MoveAction(index, index + 1, list);
                    listItemAdapter.NotifyDataSetChanged();
                });
            }

            BasePopupMethods.AlertSelect(context, itemStrings, actions, Resources.GetString(Resource.String.App_Common_Alert_Choose));

        }

        /// <summary>
        /// Enters edit mode for one side and fills that side's inputs with the item's values. The
        /// values are formatted with the invariant culture, so 2.5 appears as "2.5" whatever the
        /// device locale. The add button is relabelled as OK, and its next click updates this item
        /// instead of appending a new one.
        /// </summary>
        private void EditAction(int index,bool leftOrRight)
        {
            if (leftOrRight)
            {
                LeftEditIndex = index;
                LeftEditMode = true;
                tLeftAdd.SetText(Resource.String.App_Common_Ok);
                tLeftSlope.PercentText = leftList[LeftEditIndex].slope.ToString(CultureInfo.InvariantCulture);
                tLeftWidth.DistanceText = leftList[LeftEditIndex].width.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                RightEditIndex = index;
                RightEditMode = true;
                tRightAdd.SetText(Resource.String.App_Common_Ok);
                tRightSlope.PercentText = rightList[RightEditIndex].slope.ToString(CultureInfo.InvariantCulture);
                tRightWidth.DistanceText = rightList[RightEditIndex].width.ToString(CultureInfo.InvariantCulture);
            }      
        }

        /// <summary>
        /// Swaps the two entries. The menu only passes neighbouring indexes, so this moves a row
        /// one step. Indexes that are out of range or equal leave the list unchanged.
        /// </summary>
        private void MoveAction(int sourceIndex, int targetIndex, List<RoadTranverseDefineItem> list)
        {
            if (sourceIndex >= 0 && sourceIndex < list.Count && targetIndex >= 0 && targetIndex < list.Count && sourceIndex != targetIndex)
            {
                var temp = list[sourceIndex];
                list[sourceIndex] = list[targetIndex];
                list[targetIndex] = temp;
            }
        }

        /// <summary>
        /// Validates the right-side inputs, then either updates the item under edit or appends a
        /// new one. In both cases it clears the inputs and shows a success toast.
        /// </summary>
        private void roadDefineTransverseRightAdd_Click(object sender, EventArgs e)
        {
            BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);

            // A NaN result from parsing counts as invalid input. A width of 0 is also rejected,
            // while a slope of 0 is accepted.
            double rightWidth = ValueParseMethods.DoubleParse(tRightWidth.DistanceText);
            double rightSlope = ValueParseMethods.DoubleParse(tRightSlope.PercentText);
            if (Double.IsNaN(rightWidth) || Double.IsNaN(rightSlope) || rightWidth == 0)
            {
                BasePopupMethods.AlertOK(context, Resource.String.App_Tool_Level_Message_Input_Validate);
                return;
            }

            // The edit path updates the item in place, relabels the button back to Add and leaves
            // edit mode. The mirror checkbox is not consulted here, so the left list stays as it
            // was.
            if (RightEditMode)
            {
                rightList[RightEditIndex].width = rightWidth;
                rightList[RightEditIndex].slope = rightSlope;
                rightItemAdapter.NotifyDataSetChanged();
                
                tRightAdd.SetText(Resource.String.App_Common_Add);

                RightEditMode = false;
                RightEditIndex = -1;
            }
            else
            {
                RoadTranverseDefineItem item = new RoadTranverseDefineItem();
                item.width = rightWidth;
                item.slope = rightSlope;
                rightList.Add(item);
                rightItemAdapter.NotifyDataSetChanged();

                // The mirrored copy is a separate item object, so a later edit on one side does
                // not change the other.
                if (leftEqualRight.Checked)
                {
                    RoadTranverseDefineItem itemLeft = new RoadTranverseDefineItem();
                    itemLeft.width = rightWidth;
                    itemLeft.slope = rightSlope;
                    leftList.Add(itemLeft);
                    leftItemAdapter.NotifyDataSetChanged();
                }
            }
       
            // Runs after both the edit and add paths, so the next entry starts from blank inputs.
            tRightWidth.DistanceText = "";
            tRightSlope.PercentText = "";

            BasePopupMethods.ToastShow(context, Resource.String.App_Common_Data_Success, ToastLength.Short);
        }

        /// <summary>
        /// Same flow as the right-side add with the sides swapped. Validation, the edit write-back
        /// through LeftEditIndex, the mirroring into rightList and the clearing of the inputs
        /// follow the same rules.
        /// </summary>
        private void roadDefineTransverseLeftAdd_Click(object sender, EventArgs e)
        {
            BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);

            double leftWidth = ValueParseMethods.DoubleParse(tLeftWidth.DistanceText);
            double leftSlope = ValueParseMethods.DoubleParse(tLeftSlope.PercentText);
            if (Double.IsNaN(leftWidth) || Double.IsNaN(leftSlope) || leftWidth == 0)
            {
                BasePopupMethods.AlertOK(context, Resource.String.App_Tool_Level_Message_Input_Validate);
                return;
            }

            // Only this side's edit state is reset here. The right side's edit state, if any, is
            // untouched.
            if (LeftEditMode)
            {
                leftList[LeftEditIndex].width = leftWidth;
                leftList[LeftEditIndex].slope = leftSlope;
                leftItemAdapter.NotifyDataSetChanged();

                tLeftAdd.SetText(Resource.String.App_Common_Add);

                LeftEditMode = false;
                LeftEditIndex = -1;
            }
            else
            {
                RoadTranverseDefineItem item = new RoadTranverseDefineItem();
                item.width = leftWidth;
                item.slope = leftSlope;
                leftList.Add(item);
                leftItemAdapter.NotifyDataSetChanged();

                // Copies the new left item into the right list as its own object when the mirror
                // checkbox is checked.
                if (leftEqualRight.Checked)
                {
                    RoadTranverseDefineItem itemRight = new RoadTranverseDefineItem();
                    itemRight.width = leftWidth;
                    itemRight.slope = leftSlope;
                    rightList.Add(itemRight);
                    rightItemAdapter.NotifyDataSetChanged();
                }
            }

            tLeftWidth.DistanceText = "";
            tLeftSlope.PercentText = "";

            BasePopupMethods.ToastShow(context, Resource.String.App_Common_Data_Success, ToastLength.Short);
        }      
    }
}
