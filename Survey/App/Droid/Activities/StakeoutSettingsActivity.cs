/*
 * Lets the user choose between two stakeout guide types in a spinner. On OK it stores the chosen
 * StakeoutGuideType with the stakeout service and returns it to the caller. InitFields fills the
 * spinner and InitConfig then selects the stored type. The type and the spinner position are
 * converted into each other by plain casts.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Utils;

namespace App.Droid.Activities
{
    /// <summary>
    /// The stakeout screens' guide: the arrow with left/right and forward/backward, or the offsets to north and east.
    /// The chosen one is stored with the stakeout service and returned.
    /// </summary>
    [Activity(Label = "StakeoutSettingsActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StakeoutSettingsActivity : AtomBaseActivity
    {
        private Spinner guideType;
        private Button ok;
        private ActivityNavParam param;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.StakeoutSettings);
        }

        protected override void FindViews()
        {
            guideType = viewList.FindViewById<Spinner>(this, Resource.Id.stakeoutSettingsGuideType);
            ok = viewList.FindViewById<Button>(this, Resource.Id.stakeoutSettingsOk);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<ActivityNavParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            // In the order of the guide types' values.
            guideType.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinning_row,
                new[] { GetString(Resource.String.guide_traveler_arrow), GetString(Resource.String.guide_offset_values) });
        }

        protected override void InitConfig()
        {
            // Casting the stored type to int gives its spinner position, so a stored value of 1
            // selects the second entry. The adapter must already be set, which InitFields does
            // first.
            guideType.SetSpinnerSelection((int)PlateauService.stakeoutService.GetGuideType());
        }

        protected override void InitViews()
        {
            ok.Click += Ok_Click;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // This is the reverse cast: the selected position becomes the guide type. The type is
            // stored before Close returns the same value to the caller.
            StakeoutGuideType type = (StakeoutGuideType)guideType.SelectedItemPosition;
            PlateauService.stakeoutService.SetGuideType(type);
            Close(param, type);
        }

        protected override void DestroyEvents()
        {
            if (ok != null)
            {
                ok.Click -= Ok_Click;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
