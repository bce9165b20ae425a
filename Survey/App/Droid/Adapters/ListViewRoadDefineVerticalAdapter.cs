/*
 * Fills one list row for each grade-change point of a road's vertical profile. The base adapter,
 * given the row layout, calls Bind for each item, and Bind writes the point's number and values
 * into the row's views.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Views;
using Android.Widget;
using Base.Droid.CustomViews;
using Services.Pcl.Roads;

namespace App.Droid.Adapters
{
    /// <summary>The grade-change points of the vertical profile: station, elevation and curve radius.</summary>
    internal class ListViewRoadDefineVerticalAdapter : ListViewItemsAdapter<RoadVerticalDefineItem>
    {
        public ListViewRoadDefineVerticalAdapter(Context context, List<RoadVerticalDefineItem> datas)
            : base(context, Resource.Layout.row_road_vertical, datas)
        {
        }

        protected override void Bind(View row, int position, RoadVerticalDefineItem item)
        {
            // The shown number is one-based, so position 0 displays as 1.
            row.FindViewById<TextView>(Resource.Id.textview_road_vertical_index).Text = (position + 1).ToString(CultureInfo.InvariantCulture);
            // Values are handed over as invariant-culture text, so the decimal separator is '.'
            // whatever the device locale is. The station and distance views take text, not
            // numbers.
            row.FindViewById<StationTextView>(Resource.Id.tView_road_vertical_station).DistanceText = item.slopeChangeStation.ToString(CultureInfo.InvariantCulture);
            row.FindViewById<DistanceTextView>(Resource.Id.tView_road_vertical_elevation).DistanceText = item.slopeChangeElevation.ToString(CultureInfo.InvariantCulture);
            row.FindViewById<DistanceTextView>(Resource.Id.tView_road_vertical_radius).DistanceText = item.curveRadius.ToString(CultureInfo.InvariantCulture);
        }
    }
}
