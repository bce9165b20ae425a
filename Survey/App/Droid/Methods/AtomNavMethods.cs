/*
 * Builds every launch intent in NavIntent and starts the screen from whichever caller is given.
 * The Activity overloads deliver the result to that activity's OnActivityResult. The Fragment
 * overloads use the host activity only as the intent's context and start from the fragment itself.
 * The started screen reads the JSON string back under the same key and deserializes it into its
 * own parameter type.
 */
using System;
using Android.App;
using Android.Content;
using App.Droid.Activities;
using App.Droid.Utils;
using Base.Droid.Utils;
using Newtonsoft.Json;

namespace App.Droid.Methods
{
    /// <summary>
    /// Starts the screens that return a result, with their parameter as JSON under ConstValue.NavToKey; a fragment
    /// that starts one gets the result itself.
    /// </summary>
    public static class AtomNavMethods
    {
        public static void StartDataPointsActivity(Activity activity, ViewPointsParam param, int requestCode)
        {
            activity.StartActivityForResult(NavIntent(activity, typeof(DataPointsActivity), param), requestCode);
        }

        /// <summary>
        /// The fragment must be attached to an activity when this is called, since its Activity
        /// supplies the intent's context.
        /// </summary>
        public static void StartDataPointsActivity(Fragment fragment, ViewPointsParam param, int requestCode)
        {
            fragment.StartActivityForResult(NavIntent(fragment.Activity, typeof(DataPointsActivity), param), requestCode);
        }

        public static void StartDefinePointActivity(Activity activity, DefineParam param, int requestCode)
        {
            activity.StartActivityForResult(NavIntent(activity, typeof(DefinePointActivity), param), requestCode);
        }

        public static void StartDefinePointActivity(Fragment fragment, DefineParam param, int requestCode)
        {
            fragment.StartActivityForResult(NavIntent(fragment.Activity, typeof(DefinePointActivity), param), requestCode);
        }

        public static void StartSurveyGnssActivity(Activity activity, SurveyGnssParam param, int requestCode)
        {
            activity.StartActivityForResult(NavIntent(activity, typeof(SurveyGnssActivity), param), requestCode);
        }

        public static void StartSurveyGnssActivity(Fragment fragment, SurveyGnssParam param, int requestCode)
        {
            fragment.StartActivityForResult(NavIntent(fragment.Activity, typeof(SurveyGnssActivity), param), requestCode);
        }

        /// <summary>
        /// The lines screen has only an Activity overload, so a fragment that needs it must go
        /// through its host activity and forward the result.
        /// </summary>
        public static void StartDataLinesActivity(Activity activity, ViewLinesParam param, int requestCode)
        {
            activity.StartActivityForResult(NavIntent(activity, typeof(DataLinesActivity), param), requestCode);
        }

        /// <summary>
        /// Every Start method goes through here, so the extra's key and its JSON form stay the same
        /// for all screens.
        /// </summary>
        private static Intent NavIntent(Context context, Type activity, ActivityNavParam param)
        {
            Intent intent = new Intent(context, activity);
            // SerializeObject writes the runtime type's public members, so a derived parameter
            // keeps its own fields; the receiving screen must deserialize into that same derived
            // type.
            intent.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(param));
            return intent;
        }
    }
}
