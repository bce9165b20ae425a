using Android.App;
using Services.Pcl.Poco;

namespace App.Droid.Methods
{
    public static class AtomActionBarMethods
    {
        /// <summary>Shows the screen's title, and the name of the job it works on under it.</summary>
        public static void SetTitle(this ActionBar actionBar, string title, NamePoco job)
        {
            actionBar.Title = title;
            actionBar.Subtitle = job?.Name;
        }
    }
}
