/*
 * Builds a two-column list from the map parameter: an optional centre row, then one row per road
 * horizontal item with its station range and its start north and east. All of the work happens in
 * InitFields. The screen has no events, so the other steps are empty.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.Adapters;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Roads;

namespace App.Droid.Activities
{
    /// <summary>
    /// The map. There is no map renderer here: it lists what it was given, the centre point (ViewAll) and a road's
    /// horizontal items by their stations and start points (ViewRoad).
    /// </summary>
    [Activity(Label = "MapActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapActivity : AtomBaseActivity
    {
        private ListView items;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.Map);
        }

        protected override void FindViews()
        {
            items = viewList.FindViewById<ListView>(this, Resource.Id.mapItems);
        }

        protected override void InitFields()
        {
            MapParam param = JsonConvert.DeserializeObject<MapParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            List<List<string>> rows = new List<List<string>>();
            // The centre row is added only when the parameter has a centre point, and a null item
            // list is treated as empty, so either one may be missing.
            if (param.centerPoint != null)
            {
                rows.Add(new List<string> { GetString(Resource.String.map_center), NorthEast(param.centerPoint.North, param.centerPoint.East) });
            }
            foreach (RoadHorizontalDefineItem item in param.list ?? new List<RoadHorizontalDefineItem>())
            {
                // Example: an item from station 0 to 125.5 that starts at north 1000, east 2000.25
                // reads "0.000 - 125.500" over "N 1000.000 E 2000.250".
                rows.Add(new List<string> { string.Format(CultureInfo.InvariantCulture, "{0:0.000} - {1:0.000}", item.startStation, item.endStation),
                    NorthEast(item.startNorth, item.startEast) });
            }
            items.Adapter = new ListViewAdapter(this, Resource.Layout.common_lvitem_dimension_nametime, rows);
        }

        /// <summary>
        /// Formats with three decimals in the invariant culture, so the separator is a dot whatever
        /// the device locale.
        /// </summary>
        private static string NorthEast(double north, double east)
        {
            return string.Format(CultureInfo.InvariantCulture, "N {0:0.000} E {1:0.000}", north, east);
        }

        protected override void InitConfig()
        {
        }

        protected override void InitViews()
        {
        }

        protected override void DestroyEvents()
        {
        }

        protected override void DestroyObjects()
        {
        }
    }
}
