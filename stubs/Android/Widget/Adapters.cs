// Stand-in for Android.Widget's adapters and adapter views: a list or spinner asks its adapter for the rows when
// the host shows or picks them; a spinner reports a new selection on the UI thread, after the code that made it.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action DataSetChanged;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    /// <summary>Shows each item's text in the layout's TextView; it holds its own copy of the items.</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        private readonly Context context;
        private readonly int resource;
        private readonly List<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = new List<T>(objects);
        }

        public override int Count => objects.Count;

        public override T this[int position] => objects[position];

        /// <summary>
        /// Empty: the drop-down layout is ignored, and every row, in a list or a drop-down, comes
        /// from the constructor's layout; Android uses this layout for a spinner's drop-down rows.
        /// </summary>
        public void SetDropDownViewResource(int resource)
        {
        }

        public void Add(T item)
        {
            objects.Add(item);
            NotifyDataSetChanged();
        }

        public void AddAll(ICollection<T> collection)
        {
            objects.AddRange(collection);
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            objects.Clear();
            NotifyDataSetChanged();
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return objects[position] as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView view = (TextView)(convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false));
            view.Text = objects[position]?.ToString();
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;

        /// <summary>
        /// Fixed at 0, as if the list never scrolled; on Android it is the first row on screen.
        /// </summary>
        public int FirstVisiblePosition => 0;

        public int SelectedItemPosition { get; protected set; } = InvalidPosition;

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        internal void PerformItemLongClick(View view, int position)
        {
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, view, position, RawAdapter.GetItemId(position)));
        }

        protected void OnItemSelected(int position)
        {
            // The view is null here; Android passes the selected row's view.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, RawAdapter.GetItemId(position)));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter => Adapter;
    }

    public class ListView : AdapterView<IListAdapter>
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// This only stores the adapter; unlike on Android, the list does not observe
        /// NotifyDataSetChanged, so nothing is redone when the data changes.
        /// </summary>
        public override IListAdapter Adapter { get; set; }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        private ISpinnerAdapter adapter;
        private int reported = InvalidPosition;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int DropDownWidth { get; set; }

        public override ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                if (value is BaseAdapter observed)
                {
                    observed.DataSetChanged += DataSetChanged;
                }
                DataSetChanged();
            }
        }

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            ReportSelection();
        }

        private void DataSetChanged()
        {
            SelectedItemPosition = Count == 0 ? InvalidPosition : Math.Min(Math.Max(SelectedItemPosition, 0), Count - 1);
            ReportSelection();
        }

        /// <summary>As on Android, the listener hears of a changed selection when the UI thread next lays the view out.</summary>
        private void ReportSelection()
        {
            ActivityThread.Post(() =>
            {
                if (SelectedItemPosition != reported)
                {
                    reported = SelectedItemPosition;
                    if (reported != InvalidPosition)
                    {
                        OnItemSelected(reported);
                    }
                }
            });
        }
    }
}
