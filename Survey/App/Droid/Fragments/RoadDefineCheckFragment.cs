/*
 * Before the base builds the view, OnCreateView derives data from the road. It builds the
 * horizontal items from the intersection points, then takes the road's start and end stations from
 * the first and last horizontal items. InitConfig fills the summary from the host activity's
 * shared roadPoco, and Save_Click checks it in a fixed order before handing it to the road
 * service. All methods read the same roadPoco, so edits made on the other pages show here.
 */
using System;
using System.Globalization;
using Android.Views;
using Android.Widget;
using App.Droid.Activities;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Brimeto.Ems.Definition;
using Services.Pcl.Poco;
using Services.Pcl.Roads;

namespace App.Droid.Fragments
{
    /// <summary>
    /// Page 5 of the road definition: the road as defined, and saving it through the road service, which the
    /// road stakeout lists. A road by intersection points gets its horizontal items from them here, the stations
    /// worked out along the alignment from the first point's; the stakeout runs from the alignment's start to its
    /// end at the road's interval.
    /// </summary>
    class RoadDefineCheckFragment : AtomBaseFragment
    {
        private TextView roadName;
        private TextView method;
        private StationTextView startStation;
        private StationTextView endStation;
        private DistanceTextView interval;
        private TextView horizontalCount;
        private TextView verticalCount;
        private TextView leftCount;
        private TextView rightCount;
        private Button save;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The cast assumes RoadDefineActivity hosts the fragment; any other host throws
            // InvalidCastException.
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            activity.IsShowMap = true;
            Road road = activity.roadPoco.RoadInfo;
            // In read mode the stored items stay as they are. With fewer than two intersection
            // points the existing horizontal items are kept unchanged.
            if (!activity.IsReadMode && road.horizontalDefineMethod == RoadHorizontalDefineMethod.Intersection && road.listIntersectionPoints.Count >= 2)
            {
                // Runs before the transfer, which builds the items from these points. The item
                // list is replaced each time this page opens, so items of an intersection road are
                // always rebuilt from its points.
                RoadIntersection.CalcIntersectionStation(road.listIntersectionPoints, true);
                road.listHorizontalItems = RoadIntersection.TransferIntersectionToXYF(road.listIntersectionPoints);
            }
            // With no horizontal items, the start and end stations keep their previous values.
            // Example: items spanning 0 to 350 and 350 to 800 give a start of 0 and an end of 800.
            if (road.listHorizontalItems.Count > 0)
            {
                activity.roadPoco.startRoadStation = road.listHorizontalItems[0].startStation;
                activity.roadPoco.endRoadStation = road.listHorizontalItems[road.listHorizontalItems.Count - 1].endStation;
            }
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.RoadDefineCheckFragment, container, false);
        }

        protected override void FindViews()
        {
            roadName = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckName);
            method = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckMethod);
            startStation = viewList.FindViewById<StationTextView>(view, Resource.Id.roadDefineCheckStartStation);
            endStation = viewList.FindViewById<StationTextView>(view, Resource.Id.roadDefineCheckEndStation);
            interval = viewList.FindViewById<DistanceTextView>(view, Resource.Id.roadDefineCheckInterval);
            horizontalCount = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckHorizontalCount);
            verticalCount = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckVerticalCount);
            leftCount = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckLeftCount);
            rightCount = viewList.FindViewById<TextView>(view, Resource.Id.roadDefineCheckRightCount);
            save = viewList.FindViewById<Button>(view, Resource.Id.roadDefineCheckSave);
        }

        protected override void InitFields()
        {
        }

        protected override void InitConfig()
        {
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            RoadPoco road = activity.roadPoco;
            roadName.Text = road.Name;
            // Any method other than Intersection or hItemList shows the no-input text.
            method.SetText(road.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.Intersection ? Resource.String.road_define_by_intersection
                : road.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.hItemList ? Resource.String.road_define_by_elements : Resource.String.no_input);
            startStation.DistanceText = road.startRoadStation.ToString(CultureInfo.InvariantCulture);
            endStation.DistanceText = road.endRoadStation.ToString(CultureInfo.InvariantCulture);
            interval.DistanceText = road.intervalDistance.ToString(CultureInfo.InvariantCulture);
            horizontalCount.Text = road.RoadInfo.listHorizontalItems.Count.ToString(CultureInfo.InvariantCulture);
            verticalCount.Text = road.RoadInfo.listVerticalItems.Count.ToString(CultureInfo.InvariantCulture);
            leftCount.Text = road.RoadInfo.listLeftTranverseItems.Count.ToString(CultureInfo.InvariantCulture);
            rightCount.Text = road.RoadInfo.listRightTranverseItems.Count.ToString(CultureInfo.InvariantCulture);
            // The save button shows only outside read mode, with GetVisblility turning the flag
            // into a visibility value.
            save.Visibility = (!activity.IsReadMode).GetVisblility();
        }

        protected override void InitViews()
        {
            save.Click += Save_Click;
        }

        /// <summary>
        /// A road needs a name, an interval and a horizontal alignment, by intersection points at least two;
        /// once saved, the definition closes.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            RoadPoco road = activity.roadPoco;
            // The negated comparison also rejects a NaN interval, since NaN > 0 is false; a plain
            // test for <= 0 would let NaN through.
            if (string.IsNullOrEmpty(road.Name) || !(road.intervalDistance > 0))
            {
                BasePopupMethods.AlertOK(context, Resource.String.text_input_box_need_tip);
            }
            else if (road.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.Intersection && road.RoadInfo.listIntersectionPoints.Count < 2)
            {
                // This is checked before the item count, so a road by intersection points with too
                // few points gets this message rather than the no-alignment one.
                BasePopupMethods.AlertOK(context, Resource.String.intersection_point_must_two);
            }
            else if (road.RoadInfo.listHorizontalItems.Count == 0)
            {
                BasePopupMethods.AlertOK(context, Resource.String.road_no_horizontal);
            }
            else if (!PlateauService.roadService.Save(road).IsSuccess())
            {
                // Reached only once every input check passes; on failure the page stays open with
                // the road unchanged.
                BasePopupMethods.AlertOK(context, Resource.String.save_fail);
            }
            else
            {
                BasePopupMethods.ToastShow(context, Resource.String.suceess);
                // Finishing the activity ends the whole definition, not just this page.
                activity.Finish();
            }
        }

        protected override void DestroyEvents()
        {
            // save is null if the fragment is disposed before FindViews ran.
            if (save != null)
            {
                save.Click -= Save_Click;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
