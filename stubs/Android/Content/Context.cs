// Stand-in for Android.Content: the context of the app's components, and the intent that starts an activity.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string WifiService = "wifi";
        public const string TelephonyService = "phone";

        private static readonly Net.Wifi.WifiManager wifiManager = new Net.Wifi.WifiManager();
        private static readonly Telephony.TelephonyManager telephonyManager = new Telephony.TelephonyManager();

        public virtual Resources Resources => Resources.Application;

        public virtual Context ApplicationContext => Application.Context;

        public virtual ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo { NativeLibraryDir = AppContext.BaseDirectory };

        /// <summary>
        /// The app's private folder, made when first asked for: the folder that the setting (environment variable)
        /// ANDROID_FILES_DIR names, else app.droid/files in the user's local application data.
        /// </summary>
        public virtual Java.IO.File FilesDir => new Java.IO.File(System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("ANDROID_FILES_DIR")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "app.droid", "files")).FullName);

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return LayoutInflater.From(this);
                case InputMethodService: return new InputMethodManager();
                case WifiService: return wifiManager;
                case TelephonyService: return telephonyManager;
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            ActivityThread.Start(this, intent, -1, null);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
        ClearTop = 0x4000000,
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        /// <summary>
        /// This stub ignores the package context and keeps only the class. Android uses the
        /// context's package name together with the class to build the intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity class that the intent starts.</summary>
        public Type Component { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            string value;
            return extras.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The host keeps one stack of activities and no tasks: the flags change nothing here.</summary>
        public Intent SetFlags(ActivityFlags flags)
        {
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 0x4,
        KeyboardHidden = 0x20,
        Orientation = 0x80,
        ScreenSize = 0x400,
        LayoutDirection = 0x2000,
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string NativeLibraryDir { get; set; }
    }
}
