// Stand-in for Android.Widget's views: they keep the state that the code sets and reads.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        private string text = "";

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            string text = attrs?.GetAttributeValue(AndroidNs, "text");
            Text = text != null && text.StartsWith("@string/") ? context.GetString(ResourceAttribute(text, "string")) : text;
        }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string Hint { get; set; }
        public InputTypes InputType { get; set; }

        public void SetText(int resid)
        {
            Text = Context.GetString(resid);
        }

        /// <summary>
        /// Empty: the color is dropped; Android applies it to the text.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        /// <summary>The user ends the input with the keyboard's action key.</summary>
        public void OnEditorAction(ImeAction actionCode)
        {
            // Only the event is raised; Android also does the action's default work, such as
            // moving focus on Next, when no listener handles it.
            EditorAction?.Invoke(this, new EditorActionEventArgs(actionCode));
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId)
            {
                ActionId = actionId;
            }

            public ImeAction ActionId { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Checked { get; set; }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
    }

    public class Toast : Java.Lang.Object
    {
        private Toast(string text)
        {
            Text = text;
        }

        internal string Text { get; }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            // The duration is ignored; Android uses it for how long the toast stays on screen.
            return new Toast(context.GetString(resId));
        }

        public void Show()
        {
            Android.App.ActivityThread.Show(this);
        }
    }
}
