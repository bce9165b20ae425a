/*
 * Hosts one road stakeout fragment and routes action bar, Back, Home and volume-key input to it.
 * On start it opens the first road listed by the road service, or shows a toast and finishes when
 * there is none. The settings button opens the stakeout settings screen for a result, and the
 * guide type it returns is passed to the fragment. While a stakeout is running, Back and Home end
 * it instead of leaving. Otherwise the job is saved before default handling.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Droid.Fragments;
using Base.Droid;
using Base.Droid.Activities;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Exceptions;
using Services.Pcl.Poco;
using Services.Pcl.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Hardware;
using App.Droid.Utils;
using App.Droid.Methods;
using Android.Views.InputMethods;
using Android.Content;
using Brimeto.Ems.Cross;
using Services.Pcl.Roads;
using Services.Pcl.Utils;

namespace App.Droid.Activities
{
    [Activity(Label = "RoadStakeoutActivity",
        Icon = "@drawable/ic_action_atom",
        Exported = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.LayoutDirection)]

    public class RoadStakeoutActivity : AtomFragmentBaseActivity
    {
        /// <summary>
        /// Created in GetFragment; the map, key, menu and result handlers all call into it, so they
        /// depend on a fragment having been loaded.
        /// </summary>
        private RoadStakeoutFragment roadStakeoutFragment;
        public RoadPoco roadPoco;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            LoadFragment(bundle, Resource.Id.ll_frag, Intent, false);
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (ActionBar != null)
            {
                AtomActionBarMethods.SetTitle(ActionBar, Resources.GetString(Resource.String.road_stakeout),
                    PlateauService.jobService.ActiveJob);
            }
        }

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.road_define);
        }

        protected override void Initialize()
        {
            // With no road there is nothing to stake out, so the action bar and base
            // initialization are skipped and the activity finishes.
            if (!InitRoad())
            {
                BasePopupMethods.ToastShow(ApplicationContext, Resource.String.job_rodemanagement_no_road, ToastLength.Short);
                Finish();
                return;
            }

            if (ActionBar != null)
            {
                actions = new List<CustomViewAction>() {
                    new CustomViewAction (Resource.Id.imgBtnSurveySettings, ShowStakeoutSettings),
                    new CustomViewAction (Resource.Id.imgBtnMap, ShowMap)
                };
                actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar,
                  Resource.Layout.actionbar_survey_map, actions);
            }

            base.Initialize();
        }

        /// <summary>
        /// Returns false when the road service is null or lists no roads; otherwise the first
        /// listed road is opened into roadPoco.
        /// </summary>
        private bool InitRoad()
        {
            if (PlateauService.roadService != null)
            {
                List<NamePoco> lst = PlateauService.roadService.List();
                if (lst != null && lst.Count() > 0)
                {
                    roadPoco = PlateauService.roadService.Open(lst[0]);
                    return true;
                }
            }
            return false;
        }

        protected override void DestroyEvents()
        {
        }

        protected override void DestroyObjects()
        {
        }

        /// <summary>
        /// A new fragment is made on each call and the field is overwritten, so the handlers act on
        /// the most recently loaded one.
        /// </summary>
        protected override Fragment GetFragment()
        {
            roadStakeoutFragment = new RoadStakeoutFragment();
            return roadStakeoutFragment;
        }

        public void ShowStakeoutSettings(object sender, EventArgs e)
        {
            try
            {
                ActivityNavParam activityNavParam = new ActivityNavParam();
                // This activity's type is sent in the parameter; the request code below is the one
                // OnActivityResult matches.
                activityNavParam.typeActivity = GetType(); //"RoadStakeoutActivity"

                Intent it = new Intent(this, typeof(StakeoutSettingsActivity));
                it.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                it.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(activityNavParam));
                StartActivityForResult(it, AtomRequestCode.survey_stakeout_road_settings);
            }
            catch (Exception ex)
            {
                this.Logger<RoadStakeoutActivity>().Error(ex.ToString());
            }
        }

        private void ShowMap(object sender, EventArgs e)
        {
            roadStakeoutFragment.ShowMap();
        }

        protected override void FindViews()
        {
        }

        protected override void InitFields()
        {
        }

        protected override void InitConfig()
        {
        }

        protected override void InitViews()
        {
        }

        /// <summary>
        /// Home ends a running stakeout, passing false then true; otherwise it saves the job and
        /// runs default handling. Other items also return true without default handling, and an
        /// exception is logged and returns false.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    if (roadStakeoutFragment.IsStakouting)
                    {
                        roadStakeoutFragment.EndStakeout(false, true);
                    }
                    else
                    {
                        roadStakeoutFragment.SaveJob();
                        base.OnOptionsItemSelected(item);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.Logger<RoadStakeoutActivity>().Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Every key returns true, so keys other than Back and the two volume keys are consumed
        /// with no handling.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Back)
                {
                    if (roadStakeoutFragment.IsStakouting)
                    {
                        roadStakeoutFragment.EndStakeout(false, true);
                    }
                    else
                    {
                        roadStakeoutFragment.SaveJob();
                        base.OnKeyDown(keyCode, e);
                    }
                }
                else if (keyCode == Keycode.VolumeDown)
                {
                    // Volume down ends a running stakeout with both flags false, or starts one
                    // through the start-button handler with null arguments.
                    if (roadStakeoutFragment.IsStakouting)
                    {
                        roadStakeoutFragment.EndStakeout(false, false);
                    }
                    else
                    {
                        roadStakeoutFragment.stakeoutStart_Click(null, null);
                    }
                }
                else if (keyCode == Keycode.VolumeUp)
                {
                    // Volume up ends a running stakeout with the first flag true; when idle it
                    // falls back to default handling.
                    if (roadStakeoutFragment.IsStakouting)
                    {
                        roadStakeoutFragment.EndStakeout(true, false);
                    }
                    else
                    {
                        base.OnKeyDown(keyCode, e);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                this.Logger<RoadStakeoutActivity>().Error(ex.ToString());
                return false;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);//对存在碎片片段时进行传递
            try
            {
                // Only an OK result for the road settings request is handled; the guide type comes
                // back as JSON under NavBackKey.
                if (requestCode == AtomRequestCode.survey_stakeout_road_settings && resultCode == Result.Ok)
                {
                    StakeoutGuideType type = JsonConvert.DeserializeObject<StakeoutGuideType>(data.GetStringExtra(ConstValue.NavBackKey));
                    roadStakeoutFragment.SetGuideType(type);
                }
            }
            catch (Exception ex)
            {
                this.Logger<RoadStakeoutActivity>().Error(ex.ToString());
            }
        }
    }
}
