/*
 * Binds each cross-section step to a row that shows its 1-based index, its width and its slope as
 * a percentage.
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
    /// <summary>The width and slope steps of one side of the cross-section, the slope in percent.</summary>
    internal class ListViewRoadDefineTransverseAdapter : ListViewItemsAdapter<RoadTranverseDefineItem>
    {
        public ListViewRoadDefineTransverseAdapter(Context context, List<RoadTranverseDefineItem> datas)
            : base(context, Resource.Layout.row_road_transverse, datas)
        {
        }

        protected override void Bind(View row, int position, RoadTranverseDefineItem item)
        {
            // Positions start at 0, so the first row shows 1.
            row.FindViewById<TextView>(Resource.Id.textview_road_transverse_index).Text = (position + 1).ToString(CultureInfo.InvariantCulture);
            row.FindViewById<DistanceTextView>(Resource.Id.tView_road_transverse_width).DistanceText = item.width.ToString(CultureInfo.InvariantCulture);
            // The slope is multiplied by 100 and shown with up to three decimals: 0.025 gives "2.5
            // %" and -0.02 gives "-2 %".
            row.FindViewById<TextView>(Resource.Id.tView_road_transverse_slope).Text = (item.slope * 100).ToString("0.###", CultureInfo.InvariantCulture) + " %";
        }
    }
}
