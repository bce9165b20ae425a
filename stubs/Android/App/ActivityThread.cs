// The system's part of the Android stand-in, driven by the host (stubs/AndroidHost): the UI thread's loop, the
// stack of started activities and their lifecycle, the results they return, and the dialogs and toasts shown.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Views;

namespace Android.App
{
    internal static class ActivityThread
    {
        private static readonly Loop loop = new Loop();
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly IMenu Menu = new OptionsMenu();

        /// <summary>An activity comes to the top, or a toast or a dialog is shown.</summary>
        internal static event Action<object> Shown;
        internal static event Action<Activity> Finished;

        internal static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        /// <summary>Makes the calling thread the UI thread.</summary>
        internal static void Attach()
        {
            loop.ThreadId = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(loop);
        }

        internal static void Post(Action action)
        {
            loop.Post(state => action(), null);
        }

        internal static void RunOnUiThread(Action action)
        {
            if (Environment.CurrentManagedThreadId == loop.ThreadId)
            {
                action();
            }
            else
            {
                Post(action);
            }
        }

        /// <summary>Runs what the UI thread has to do, and what comes to it within the given time.</summary>
        internal static void Run(int milliseconds)
        {
            loop.Run(DateTime.UtcNow.AddMilliseconds(milliseconds));
        }

        internal static void Show(object shown)
        {
            if (shown is Dialog dialog)
            {
                Dialogs.Add(dialog);
            }
            Shown?.Invoke(shown);
        }

        internal static void Start(Context from, Intent intent, int requestCode, Fragment fragment)
        {
            Post(() => Launch(from as Activity, intent, requestCode, fragment));
        }

        private static void Launch(Activity caller, Intent intent, int requestCode, Fragment fragment)
        {
            Activity previous = Top;
            Activity activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            activity.CallerFragment = fragment;
            if (previous != null)
            {
                Pause(previous);
            }
            Stack.Add(activity);
            Shown?.Invoke(activity);
            // This stub always passes null, so saved state is never restored, unlike Android,
            // which passes the saved Bundle to an activity that is being recreated.
            activity.OnCreate(null);
            if (!activity.IsFinishing)
            {
                StartAndResume(activity, null);
                Post(() => activity.OnCreateOptionsMenu(Menu));
                if (previous != null)
                {
                    previous.OnStop();
                    previous.Started = false;
                }
            }
        }

        internal static void Finish(Activity activity)
        {
            if (!Stack.Remove(activity))
            {
                return;
            }
            if (activity.Resumed)
            {
                Pause(activity);
            }
            Activity below = Top;
            if (below != null && !below.Resumed)
            {
                StartAndResume(below, () =>
                {
                    if (activity.RequestCode >= 0 && activity.Caller == below)
                    {
                        if (activity.CallerFragment != null)
                        {
                            activity.CallerFragment.OnActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                        }
                        else
                        {
                            below.OnActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                        }
                    }
                });
                Shown?.Invoke(below);
            }
            if (activity.Started)
            {
                activity.OnStop();
            }
            foreach (Fragment f in activity.FragmentManager.Fragments)
            {
                f.OnDestroy();
            }
            activity.OnDestroy();
            Finished?.Invoke(activity);
        }

        /// <summary>Starts and resumes an activity, and its fragments; a returned result comes between the two.</summary>
        private static void StartAndResume(Activity activity, Action beforeResume)
        {
            if (!activity.Started)
            {
                activity.OnStart();
                activity.Started = true;
            }
            beforeResume?.Invoke();
            activity.OnResume();
            activity.Resumed = true;
            foreach (Fragment f in activity.FragmentManager.Fragments)
            {
                f.OnResume();
            }
        }

        private static void Pause(Activity activity)
        {
            foreach (Fragment f in activity.FragmentManager.Fragments)
            {
                f.OnPause();
            }
            activity.OnPause();
            activity.Resumed = false;
        }

        private sealed class Loop : SynchronizationContext
        {
            private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            internal int ThreadId;

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Add(() => d(state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            internal void Run(DateTime end)
            {
                Action action;
                while (queue.TryTake(out action, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
                {
                    action();
                }
            }
        }

        private sealed class OptionsMenu : IMenu
        {
        }
    }

    /// <summary>An item of the options menu or action bar, such as its Home button.</summary>
    internal sealed class MenuItem : IMenuItem
    {
        public MenuItem(int itemId)
        {
            ItemId = itemId;
        }

        public int ItemId { get; }
    }
}
