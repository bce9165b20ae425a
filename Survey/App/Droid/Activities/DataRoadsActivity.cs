/*
 * Supplies the stored roads, as NamePoco items from the road service, to the pick list that
 * DataNamesActivity shows and returns from.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using App.Droid.Utils;
using Services.Pcl.Poco;

namespace App.Droid.Activities
{
    /// <summary>The stored roads, to pick one.</summary>
    [Activity(Label = "DataRoadsActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DataRoadsActivity : DataNamesActivity
    {
        protected override List<NamePoco> ListNames()
        {
            return PlateauService.roadService.List();
        }
    }
}
