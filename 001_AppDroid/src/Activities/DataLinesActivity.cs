using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.Adapters;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Newtonsoft.Json;
using Services.Pcl;
using Services.Pcl.Poco;

namespace App.Droid.Activities
{
    /// <summary>
    /// The lines of the job that the parameter names, by name and local update time, to pick one: returns the
    /// picked line's NamePoco (its id and name).
    /// </summary>
    [Activity(Label = "DataLinesActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DataLinesActivity : AtomBaseActivity
    {
        private ListView linesList;
        private ViewLinesParam param;
        private List<NamePoco> lines;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.DataLines);
        }

        protected override void FindViews()
        {
            linesList = viewList.FindViewById<ListView>(this, Resource.Id.dataLinesList);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<ViewLinesParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            lines = new List<NamePoco>();
        }

        protected override void InitConfig()
        {
            try
            {
                if (param.jobPoco == null)
                {
                    this.AlertOK(Resource.String.no_active_job);
                    return;
                }
                lines = PlatBase.GetDenpendency<IDataManager>()
                    .GetFeatures((dataSetId, type, flags) => type == GeometryType.LineString && param.jobPoco.DataSetList.ContainsValue(dataSetId))
                    .Select(x => new NamePoco { Id = x.Id, Name = x.Attributes[LineAttribute.Name], UpdateTime = x.UpdatedUtc }).ToList();
                linesList.Adapter = new ListViewAdapter(this, Resource.Layout.common_lvitem_dimension_nametime, lines
                    .Select(x => new List<string> { x.Name, x.UpdateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture) }).ToList());
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
            }
        }

        protected override void InitViews()
        {
            linesList.ItemClick += LinesList_ItemClick;
        }

        private void LinesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Close(param, lines[e.Position]);
        }

        protected override void DestroyEvents()
        {
            if (linesList != null)
            {
                linesList.ItemClick -= LinesList_ItemClick;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
