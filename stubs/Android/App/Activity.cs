// Stand-in for Android.App.Activity and Application. The lifecycle methods are called by ActivityThread, which
// does the system's part (see there).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool Exported { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        public Application()
        {
            Context = this;
        }

        public static Context Context { get; private set; }

        public override Context ApplicationContext => this;

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        private View content;
        private FragmentManager fragmentManager;

        // The system's record of the activity: who started it for which result, and where it stands.
        internal Activity Caller;
        internal Fragment CallerFragment;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Started, Resumed;

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public View CurrentFocus { get; internal set; }
        public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
        public bool IsFinishing { get; private set; }

        /// <summary>The views the activity shows: its content, under its action bar's custom view.</summary>
        internal IEnumerable<View> Windows => new[] { ActionBar.CustomView, content };

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        protected internal virtual void OnStop()
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>
        /// This stub calls OnBackPressed as soon as Back goes down, whereas Android's Activity only
        /// starts tracking Back on key down and calls OnBackPressed when the key comes up.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null);
        }

        public View FindViewById(int id)
        {
            foreach (View window in Windows)
            {
                View found = window?.FindViewById(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityThread.Start(this, intent, requestCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                ActivityThread.Post(() => ActivityThread.Finish(this));
            }
        }

        public void RunOnUiThread(Action action)
        {
            ActivityThread.RunOnUiThread(action);
        }

        public void InvalidateOptionsMenu()
        {
            ActivityThread.Post(() => OnCreateOptionsMenu(ActivityThread.Menu));
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public View CustomView { get; set; }

        /// <summary>
        /// This stub ignores the flag and keeps the custom view reachable through Windows, whereas
        /// Android displays the custom view only once this is enabled.
        /// </summary>
        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
        }
    }
}
