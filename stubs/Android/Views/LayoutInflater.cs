// Stand-in for Android.Views.LayoutInflater: builds the view tree of a layout from the app's layout file. A tag
// with a dot names a view class of the app ("Base.Droid.CustomViews.DistanceEditText"); a plain tag names an
// Android widget or view; each view is made with its (Context, IAttributeSet) constructor.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>
        /// When attachToRoot is false, this stub ignores root. Android still uses root to give the
        /// inflated view its layout parameters.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = Create(context.Resources.GetLayout(resource));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Create(XElement element)
        {
            string name = element.Name.LocalName;
            // Android's special tags such as merge, include and fragment get no special handling
            // here. They match no Android.Widget or Android.Views class, so they throw
            // InflateException.
            Type type = name.Contains('.')
                ? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                : typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
            if (type == null)
            {
                throw new InflateException("Unknown view class " + name);
            }
            View view = (View)Activator.CreateInstance(type, context, new AttributeSet(element));
            foreach (XElement child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(child));
            }
            return view;
        }

        private class AttributeSet : IAttributeSet
        {
            private readonly XElement element;

            public AttributeSet(XElement element)
            {
                this.element = element;
            }

            public string GetAttributeValue(string namespaceUri, string name)
            {
                return (string)element.Attribute(XName.Get(name, namespaceUri));
            }
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    public enum Keycode
    {
        Back = 4,
        VolumeUp = 24,
        VolumeDown = 25,
    }

    public enum KeyEventActions
    {
        Down = 0,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
    }

    public enum ImeAction
    {
        Done = 6,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>There is no soft keyboard here: hiding it succeeds for any window.</summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return windowToken != null;
        }
    }
}
