/*
 * Lists the line features of a job for DataNamesActivity to show. The job comes from the JSON
 * parameter, and each line feature in one of the job's datasets becomes a NamePoco carrying its
 * id, its name attribute and its UTC update time.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using App.Droid.Utils;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Newtonsoft.Json;
using Services.Pcl;
using Services.Pcl.Poco;

namespace App.Droid.Activities
{
    /// <summary>The lines of the job that the parameter (ViewLinesParam) names, to pick one.</summary>
    [Activity(Label = "DataLinesActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DataLinesActivity : DataNamesActivity
    {
        protected override List<NamePoco> ListNames()
        {
            JobPoco job = JsonConvert.DeserializeObject<ViewLinesParam>(Intent.GetStringExtra(ConstValue.NavToKey)).jobPoco;
            // Without a job the user is alerted and the list is empty, so there is nothing to
            // pick.
            if (job == null)
            {
                this.AlertOK(Resource.String.no_active_job);
                return new List<NamePoco>();
            }
            return PlatBase.GetDenpendency<IDataManager>()
                .GetFeatures((dataSetId, type, flags) => type == GeometryType.LineString && job.DataSetList.ContainsValue(dataSetId))
                .Select(x => new NamePoco { Id = x.Id, Name = x.Attributes[LineAttribute.Name], UpdateTime = x.UpdatedUtc }).ToList();
        }
    }
}
