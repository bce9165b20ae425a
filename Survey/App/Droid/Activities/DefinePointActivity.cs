/*
 * Reads a point's name, code and three grid coordinates from the form. When they pass the checks,
 * the screen closes with a new PointPoco marked as grid coordinates. Nothing is stored here: the
 * point only goes back to the caller as JSON under NavBackKey.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using App.Droid.Utils;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Brimeto.Ems.Definition;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using Utils.Pcl.Methods;

namespace App.Droid.Activities
{
    /// <summary>
    /// Defines a point by its name, code and grid coordinates (north, east, elevation), and returns it.
    /// </summary>
    [Activity(Label = "DefinePointActivity", Icon = "@drawable/ic_action_atom", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DefinePointActivity : AtomBaseActivity
    {
        private EditText name;
        private EditText code;
        private DistanceEditText north;
        private DistanceEditText east;
        private DistanceEditText elevation;
        private Button ok;
        private DefineParam param;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.DefinePoint);
        }

        protected override void FindViews()
        {
            name = viewList.FindViewById<EditText>(this, Resource.Id.definePointName);
            code = viewList.FindViewById<EditText>(this, Resource.Id.definePointCode);
            north = viewList.FindViewById<DistanceEditText>(this, Resource.Id.definePointNorth);
            east = viewList.FindViewById<DistanceEditText>(this, Resource.Id.definePointEast);
            elevation = viewList.FindViewById<DistanceEditText>(this, Resource.Id.definePointElevation);
            ok = viewList.FindViewById<Button>(this, Resource.Id.definePointOk);
        }

        protected override void InitFields()
        {
            // DefineParam is read from the NavToKey extra, like the other screens' parameters;
            // Close uses it to address the result.
            param = JsonConvert.DeserializeObject<DefineParam>(Intent.GetStringExtra(ConstValue.NavToKey));
        }

        protected override void InitConfig()
        {
        }

        protected override void InitViews()
        {
            ok.Click += Ok_Click;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // The name and the three coordinates are required, and each coordinate text is
            // rejected if it is empty, blank or NaN. The code is not checked, so it may be empty.
            if (string.IsNullOrWhiteSpace(name.Text) || north.DistanceText.IsNullWhiteSpaceOrNaN() || east.DistanceText.IsNullWhiteSpaceOrNaN()
                || elevation.DistanceText.IsNullWhiteSpaceOrNaN())
            {
                this.AlertOK(Resource.String.App_Tool_Level_Message_Input_Validate);
                return;
            }
            // Name and code are trimmed. Coordinates are parsed only after the check, so
            // DoubleParse gets texts that have already passed IsNullWhiteSpaceOrNaN.
            PointPoco point = new PointPoco
            {
                Name = name.Text.Trim(),
                Code = code.Text.Trim(),
                North = north.DistanceText.DoubleParse(),
                East = east.DistanceText.DoubleParse(),
                Elevation = elevation.DistanceText.DoubleParse(),
                CoordinateType = CoordinateType.Grid
            };
            Close(param, point);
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
