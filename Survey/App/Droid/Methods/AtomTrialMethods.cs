using System.Globalization;
using System.Linq;
using Android.Content;
using App.Droid.License;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Services.Pcl.Poco;

namespace App.Droid.Methods
{
    public static class AtomTrialMethods
    {
        /// <summary>
        /// In trial mode a job holds at most TrialVersionLimitation.PointNumberInJob points: when its data sets hold
        /// that many, the user is told so and no further point may be saved.
        /// </summary>
        public static bool IsPointNumberExceed(this Context context, JobPoco job)
        {
            if (!LicenseManager.Instance().IsTrialMode)
            {
                return false;
            }
            int count = PlatBase.GetDenpendency<IDataManager>()
                .GetFeatures((dataSetId, type, flags) => type == GeometryType.Point && job.DataSetList.ContainsValue(dataSetId)).Count();
            if (count < TrialVersionLimitation.PointNumberInJob)
            {
                return false;
            }
            context.AlertOK(context.GetString(Resource.String.text_point_trial_limit)
                .Replace(ConstValue.StringReplaceX, TrialVersionLimitation.PointNumberInJob.ToString(CultureInfo.InvariantCulture)));
            return true;
        }
    }
}
