/*
 * Binds a list of text rows to a list view. GetView reuses a recycled row or inflates a new one
 * from the row layout. It then hands the row to Fill, which walks the row's view tree depth first
 * and gives each TextView the next text of that row.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Base.Droid.Adapters
{
    /// <summary>
    /// Shows rows of texts: each row inflates the row layout and fills its text views, in order, with the row's
    /// texts. The rows are the caller's list; NotifyDataSetChanged shows its changes.
    /// </summary>
    public class ListViewAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly int rowLayout;
        private readonly List<List<string>> rows;

        public ListViewAdapter(Context context, int rowLayout, List<List<string>> rows)
        {
            this.context = context;
            this.rowLayout = rowLayout;
            this.rows = rows;
        }

        public override int Count => rows.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row already has the layout's view tree, so only its texts are overwritten
            // and nothing is inflated again.
            View row = convertView ?? LayoutInflater.From(context).Inflate(rowLayout, parent, false);
            // column is passed by reference through the recursion, so numbering runs on across
            // nested groups; e.g. texts ["A","B"] and three text views give A, B and an empty
            // text.
            int column = 0;
            Fill(row, rows[position], ref column);
            return row;
        }

        private static void Fill(View view, List<string> texts, ref int column)
        {
            // Subclasses of TextView, such as buttons and edit fields, are filled as text views
            // too.
            if (view is TextView textView)
            {
                // Text views beyond the row's texts are cleared, so a recycled row keeps no stale
                // text; extra texts are ignored.
                textView.Text = column < texts.Count ? texts[column++] : "";
            }
            else if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    Fill(group.GetChildAt(i), texts, ref column);
                }
            }
        }
    }
}
