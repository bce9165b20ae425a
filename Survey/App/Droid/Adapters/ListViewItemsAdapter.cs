using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace App.Droid.Adapters
{
    /// <summary>
    /// Shows the caller's list, a row layout an item, filled by Bind; changes to that list show after
    /// NotifyDataSetChanged.
    /// </summary>
    internal abstract class ListViewItemsAdapter<T> : BaseAdapter<T>
    {
        private readonly Context context;
        private readonly int rowLayout;
        private readonly List<T> datas;

        protected ListViewItemsAdapter(Context context, int rowLayout, List<T> datas)
        {
            this.context = context;
            this.rowLayout = rowLayout;
            this.datas = datas;
        }

        /// <summary>Fills the row with the item at the position.</summary>
        protected abstract void Bind(View row, int position, T item);

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            convertView = convertView ?? LayoutInflater.From(context).Inflate(rowLayout, parent, false);
            Bind(convertView, position, datas[position]);
            return convertView;
        }

        public override int Count => datas.Count;

        public override long GetItemId(int position) => position;

        public override Java.Lang.Object GetItem(int position) => null;

        public override T this[int position] => datas[position];
    }
}
