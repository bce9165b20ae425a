/*
 * Shows road intersection points as rows of the row_road_info3 layout. Each row has a 1-based
 * index, an optional checkbox, north and east values, a station, a curve radius and two transition
 * curve values. GetView reuses a recycled row when one is passed in, taking its child views from
 * the ViewHolder kept in its Tag; otherwise it inflates and caches a new row. The public
 * isCheckVisible flag is checked on every bind. Count and the indexer read directly from the list
 * given to the constructor.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using System;
using Android.Views;
using Android.Support.V7.Widget;
using Java.Lang;
using System.Collections.Generic;
using Services.Pcl.Roads;
using Base.Droid.CustomViews;
using App.Droid.Methods;
using System.Globalization;

namespace App.Droid.Adapters
{
    internal class ListViewRoadIntersectionPointAdapter : BaseAdapter<IntersectionPoint>
    {
        /// <summary>
        /// Needed only to get the layout inflater when a new row must be built.
        /// </summary>
        Context context;
        /// <summary>
        /// The caller's list itself, so Count and every bind reflect its current contents.
        /// </summary>
        List<IntersectionPoint> datas;
        public bool isCheckVisible;

        public ListViewRoadIntersectionPointAdapter(Context context, List<IntersectionPoint> datas)
        {
            this.context = context;
            this.datas = datas;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder holder;
            // Inflation and view lookup happen only for a fresh row; a non-null convertView is a
            // recycled row whose children are already cached.
            if (convertView == null)
            {
                convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.row_road_info3, parent, false);
                holder = new ViewHolder();
                holder.ptIndex = convertView.FindViewById<TextView>(Resource.Id.textview_road_info3_index);
                holder.ptCheck = convertView.FindViewById<CheckBox>(Resource.Id.checkBox_road_info3);
                // Taps on the box itself do not toggle it; it only displays state.
                holder.ptCheck.Clickable = false;
                if (isCheckVisible)
                {
                    holder.ptCheck.Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.ptCheck.Visibility = ViewStates.Gone;
                }
                holder.north = convertView.FindViewById<DistanceTextView>(Resource.Id.tview_ip_info_location_north);
                holder.east = convertView.FindViewById<DistanceTextView>(Resource.Id.tview_ip_info_location_east);
                holder.station = convertView.FindViewById<StationTextView>(Resource.Id.tview_ip_info_station);                
                holder.radius = convertView.FindViewById<DistanceTextView>(Resource.Id.tview_ip_info_radius);
                holder.ls1 = convertView.FindViewById<DistanceTextView>(Resource.Id.tview_ip_info_ls1);
                holder.ls2 = convertView.FindViewById<DistanceTextView>(Resource.Id.tview_ip_info_ls2);
                convertView.Tag = holder;
            }
            else
            {
                // The holder set on the Tag at inflation time is read back here.
                holder = convertView.Tag as ViewHolder;
            }

            // The index is 1-based, so the third row (position 2) shows "3".
            holder.ptIndex.Text = (position + 1).ToString(CultureInfo.InvariantCulture);
            // A recycled row may come from a bind with a different flag value, so visibility is
            // reset here on every call.
            if (isCheckVisible)
            {
                holder.ptCheck.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.ptCheck.Visibility = ViewStates.Gone;
            }
            // Each numeric value is formatted with the invariant culture so the text does not
            // depend on the device locale.
            holder.north.DistanceText = datas[position].pointNorth.ToString(CultureInfo.InvariantCulture);
            holder.east.DistanceText = datas[position].pointEast.ToString(CultureInfo.InvariantCulture);
            holder.station.DistanceText = datas[position].pointStation.ToString(CultureInfo.InvariantCulture);
            holder.radius.DistanceText = datas[position].pointCurveRadius.ToString(CultureInfo.InvariantCulture);
            holder.ls1.DistanceText = datas[position].pointTransitionCurveLS1.ToString(CultureInfo.InvariantCulture);
            holder.ls2.DistanceText = datas[position].pointTransitionCurveLS2.ToString(CultureInfo.InvariantCulture);

            return convertView;

        }

        public override int Count
        {
            get
            {
                return datas.Count;
            }
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// Returns the typed item, since GetItem returns null.
        /// </summary>
        public override IntersectionPoint this[int position]
        {
            get
            {
                return datas[position];
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored in View.Tag.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView ptIndex;
            public CheckBox ptCheck;
            public DistanceTextView north;
            public DistanceTextView east;
            public StationTextView station;
            public DistanceTextView radius;
            public DistanceTextView ls1;
            public DistanceTextView ls2;
        }

    }
}
