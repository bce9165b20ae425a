/*
 * Shows the stored face order in a spinner; on OK it writes the chosen one back through the survey
 * service and returns the full settings object. InitFields fills the spinner before InitConfig
 * selects the stored value. Spinner position and FaceOrderSurvey value are converted into each
 * other by plain casts.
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
    /// The total-station survey settings: the face order, one face or both. The settings, changed, are stored with the
    /// survey service and returned.
    /// </summary>
    [Activity(Label = "OpticalSurveySettingsActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OpticalSurveySettingsActivity : AtomBaseActivity
    {
        private Spinner faceOrder;
        private Button ok;
        private OpticalSurveySettingsParam param;
        private OpticalSurveySettings settings;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.OpticalSurveySettings);
        }

        protected override void FindViews()
        {
            faceOrder = viewList.FindViewById<Spinner>(this, Resource.Id.opticalSurveySettingsFaceOrder);
            ok = viewList.FindViewById<Button>(this, Resource.Id.opticalSurveySettingsOk);
        }

        protected override void InitFields()
        {
            param = JsonConvert.DeserializeObject<OpticalSurveySettingsParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            // In the order of the face orders' values.
            faceOrder.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinning_row,
                new[] { GetString(Resource.String.face_order_f1), GetString(Resource.String.face_order_f1f2) });
        }

        protected override void InitConfig()
        {
            // The settings object read here is kept for Ok_Click, so every field other than the
            // face order is stored back exactly as it was read.
            settings = PlateauService.surveyService.GetOpticalSurveySettings();
            faceOrder.SetSpinnerSelection((int)settings.FaceOrder);
        }

        protected override void InitViews()
        {
            ok.Click += Ok_Click;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Position 0 becomes face order value 0 and position 1 becomes value 1; this cast
            // depends on the adapter's order.
            settings.FaceOrder = (FaceOrderSurvey)faceOrder.SelectedItemPosition;
            PlateauService.surveyService.SetOpticalSurveySettings(settings);
            // The whole settings object, not only the face order, goes back to the caller as JSON.
            Close(param, settings);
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
