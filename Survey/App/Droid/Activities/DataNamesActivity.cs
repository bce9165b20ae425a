/*
 * Shows a list of named items that a subclass supplies, and returns the one the user taps.
 * InitFields reads the caller's parameter and starts with an empty list. InitConfig then asks
 * ListNames for the items and binds each name and local update time to the list view. A tap closes
 * the screen with the NamePoco at the tapped row, serialized for the caller that the parameter
 * names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.Adapters;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems.Cross;
using Newtonsoft.Json;
using Services.Pcl.Poco;

namespace App.Droid.Activities
{
    /// <summary>
    /// Named items (ListNames) by name and local update time, to pick one: returns the picked item's NamePoco to the
    /// caller that the parameter names.
    /// </summary>
    public abstract class DataNamesActivity : AtomBaseActivity
    {
        private ListView namesList;
        private ActivityNavParam param;
        private List<NamePoco> names;

        protected abstract List<NamePoco> ListNames();

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.DataNames);
        }

        protected override void FindViews()
        {
            namesList = viewList.FindViewById<ListView>(this, Resource.Id.dataNamesList);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<ActivityNavParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            // The list starts empty so that names is never null if ListNames throws in InitConfig;
            // in that case the list simply shows no rows.
            names = new List<NamePoco>();
        }

        protected override void InitConfig()
        {
            try
            {
                names = ListNames();
                // Rows are built from names in the same order, so a row's position indexes names
                // directly. Times go through ToLocalTime and are written in the invariant culture.
                namesList.Adapter = new ListViewAdapter(this, Resource.Layout.common_lvitem_dimension_nametime, names
                    .Select(x => new List<string> { x.Name, x.UpdateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture) }).ToList());
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        protected override void InitViews()
        {
            namesList.ItemClick += NamesList_ItemClick;
        }

        private void NamesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Close(param, names[e.Position]);
        }

        protected override void DestroyEvents()
        {
            if (namesList != null)
            {
                namesList.ItemClick -= NamesList_ItemClick;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
