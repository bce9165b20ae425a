/*
 * Binds a list of horizontal road definition items to rows of the row_road_info2 layout for an
 * Android list view. GetView inflates a row only when no recycled view is passed in. It caches
 * that row's child views in a ViewHolder stored on the row's Tag, then fills every field from the
 * item at the given position. The public isCheckVisible flag is read on each bind, so a change
 * shows on rows as they are next drawn. Count and the typed indexer read straight from the list
 * handed to the constructor.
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
    internal class ListViewRoadDefineHorizontalAdapter : BaseAdapter<RoadHorizontalDefineItem>
    {
        /// <summary>
        /// Used to reach the layout inflater and the resources that turn a direction into text.
        /// </summary>
        Context context;
        /// <summary>
        /// Held by reference, not copied, so each bind shows the caller's list as it stands at that
        /// moment.
        /// </summary>
        List<RoadHorizontalDefineItem> datas;
        public bool isCheckVisible;

        public ListViewRoadDefineHorizontalAdapter(Context context, List<RoadHorizontalDefineItem> datas)
        {
            this.context = context;
            this.datas = datas;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder holder;
            // A null convertView means there is no row to reuse, so one is inflated and its
            // children are looked up once; reused rows skip the FindViewById calls.
            if (convertView == null)
            {
                convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.row_road_info2, parent, false);
                holder = new ViewHolder();
                holder.ptIndex = convertView.FindViewById<TextView>(Resource.Id.textview_road_info2_index);
                holder.ptCheck = convertView.FindViewById<CheckBox>(Resource.Id.checkBox_road_info2);
                // The box only reflects state and does not toggle when it is tapped.
                holder.ptCheck.Clickable = false;
                if (isCheckVisible)
                {
                    holder.ptCheck.Visibility = ViewStates.Visible;
                }
                else {
                    holder.ptCheck.Visibility = ViewStates.Gone;
                }
                holder.startStation = convertView.FindViewById<StationTextView>(Resource.Id.tView_roaddefine_row_startStation);
                holder.length = convertView.FindViewById<DistanceTextView>(Resource.Id.tView_roaddefine_row_Length);
                holder.endStation = convertView.FindViewById<StationTextView>(Resource.Id.tView_roaddefine_row_endStation);
                holder.startRadius = convertView.FindViewById<DistanceTextView>(Resource.Id.tView_roaddefine_row_startRadius);
                holder.endRadius = convertView.FindViewById<DistanceTextView>(Resource.Id.tView_roaddefine_row_endRadius);
                holder.direction = convertView.FindViewById<TextView>(Resource.Id.tView_roaddefine_row_direction);
                convertView.Tag = holder;
            }
            else {
                // A recycled row still carries the holder that was attached when it was inflated.
                holder = convertView.Tag as ViewHolder;
            }

            // Rows are numbered from 1, so position 0 shows "1".
            holder.ptIndex.Text = (position + 1).ToString(CultureInfo.InvariantCulture);
            // This runs again on every bind because a recycled row keeps the visibility it had for
            // its previous item.
            if (isCheckVisible)
            {
                holder.ptCheck.Visibility = ViewStates.Visible;
            } else
            {
                holder.ptCheck.Visibility = ViewStates.Gone;
            }
            // The invariant culture keeps the number format independent of the device locale.
            holder.startStation.DistanceText = datas[position].startStation.ToString(CultureInfo.InvariantCulture);
            holder.length.DistanceText = datas[position].length.ToString(CultureInfo.InvariantCulture);
            holder.endRadius.DistanceText = datas[position].endRadius.ToString(CultureInfo.InvariantCulture);
            
            // These values use the invariant culture, like the ones above.
            holder.endStation.DistanceText = datas[position].endStation.ToString(CultureInfo.InvariantCulture);
            holder.startRadius.DistanceText = datas[position].startRadius.ToString(CultureInfo.InvariantCulture);
           
            holder.endRadius.DistanceText = datas[position].endRadius.ToString(CultureInfo.InvariantCulture);
            // The direction value becomes display text through the context's resources.
            holder.direction.Text = AtomTypeParseMethods.RoadDirectionToString(this.context.Resources, datas[position].direction);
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
        /// Gives typed access to an item; GetItem returns null, so callers get the item through
        /// this indexer.
        /// </summary>
        public override RoadHorizontalDefineItem this[int position]
        {
            get
            {
                return datas[position];
            }
        }

        /// <summary>
        /// Extends Java.Lang.Object because View.Tag only holds Java objects.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView ptIndex;
            public CheckBox ptCheck;
            public StationTextView startStation;
            public DistanceTextView length;
            public StationTextView endStation;
            public DistanceTextView startRadius;
            public DistanceTextView endRadius;
            public TextView direction;
        }

    }
}
