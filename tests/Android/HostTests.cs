using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Droid;
using App.Droid.Activities;
using App.Droid.Fragments;
using Base.Droid.Adapters;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Xunit;

namespace Tests.Android
{
    /// <summary>A screen of the app's kind that shows a list fragment, with a map button in its action bar.</summary>
    public class ListScreen : AtomFragmentBaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            LoadFragment(bundle, Resource.Id.ll_frag, Intent, false);
        }

        protected override void SetContentView() => SetContentView(Resource.Layout.road_define);

        protected override Fragment GetFragment() => new ListFragment();

        protected override void Initialize()
        {
            actions = new List<CustomViewAction> { new CustomViewAction(Resource.Id.imgBtnMap, (s, e) => this.AlertOK("map")) };
            actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar, Resource.Layout.actionbar_map, actions);
            base.Initialize();
        }

        protected override void FindViews() { }
        protected override void InitFields() { }
        protected override void InitConfig() { }
        protected override void InitViews() { }
        protected override void DestroyEvents() { }
        protected override void DestroyObjects() { }
    }

    /// <summary>Lists the names given as the screen's parameter; a picked name is edited on another screen.</summary>
    public class ListFragment : AtomBaseFragment
    {
        private ListView names;
        private List<List<string>> rows;

        protected override View Inflat(ViewGroup container) => inflater.Inflate(Resource.Layout.configure_roverconfig_manage, container, false);

        protected override void FindViews() => names = viewList.FindViewById<ListView>(view, Resource.Id.listview_roverconfigs);

        protected override void InitFields() => rows = Activity.Intent.GetStringExtra(ConstValue.NavToKey).Split(',').Select(n => new List<string> { n, "row" }).ToList();

        protected override void InitConfig() => names.Adapter = new ListViewAdapter(context, Resource.Layout.common_lvitem_dimension_nametime, rows);

        protected override void InitViews() => names.ItemClick += (s, e) =>
            StartActivityForResult(new Intent(context, typeof(EditScreen)).PutExtra(ConstValue.NavToKey, rows[e.Position][0]), 7);

        public override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 7 && resultCode == Result.Ok)
            {
                Toast.MakeText(context, data.GetStringExtra(ConstValue.NavBackKey), ToastLength.Short).Show();
            }
        }

        protected override void DestroyEvents() { }
        protected override void DestroyObjects() { }
    }

    /// <summary>Edits an element type and length, and returns them with the name.</summary>
    public class EditScreen : AtomBaseActivity
    {
        private Spinner type;
        private DistanceEditText length;
        private string chosen;

        protected override void SetContentView() => SetContentView(Resource.Layout.roadDefine_horizontal);

        protected override void FindViews()
        {
            type = viewList.FindViewById<Spinner>(this, Resource.Id.roadDefineHorizontalItemType);
            length = viewList.FindViewById<DistanceEditText>(this, Resource.Id.roadDefineHorizontalItemLength);
        }

        protected override void InitFields() => type.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinning_row,
            new[] { GetString(Resource.String.Straight), GetString(Resource.String.Curve) });

        protected override void InitConfig() { }

        protected override void InitViews()
        {
            type.ItemSelected += (s, e) => chosen = GetString(e.Position == 0 ? Resource.String.Straight : Resource.String.Curve);
            FindViewById(Resource.Id.roadDefineHorizontalAdd).Click += (s, e) =>
            {
                SetResult(Result.Ok, new Intent().PutExtra(ConstValue.NavBackKey, Intent.GetStringExtra(ConstValue.NavToKey) + " " + chosen + " " + length.DistanceText));
                Close();
            };
        }

        protected override void DestroyEvents() { }
        protected override void DestroyObjects() { }
    }

    [Collection("AndroidHost")]
    public class HostTests : Tests.App.AppHost
    {
        [Fact]
        public void HostRunsScreensAndReturnsResults()
        {
            StringWriter output = new StringWriter();
            string commands = "show\npick listview_roverconfigs 1\npick roadDefineHorizontalItemType 1\n"
                + "type roadDefineHorizontalItemLength 12.5\ntap roadDefineHorizontalAdd\ntap imgBtnMap\nbutton OK\nkey Back\n";

            int code = AndroidHost.Program.Run(new[] { typeof(ListScreen).FullName, "alpha,beta" }, new StringReader(commands), output, false);

            string[] lines = output.ToString().Split(Environment.NewLine);
            Assert.Equal(0, code);
            Assert.Equal(new[]
            {
                "activity: ListScreen", "== ListScreen", "  imgBtnMap ImageButton", "  ll_frag LinearLayout",
                "  listview_roverconfigs ListView", "    [0] alpha | row", "    [1] beta | row",
                "activity: EditScreen", "toast: beta Curve 12.5", "activity: ListScreen", "finished: EditScreen Ok beta Curve 12.5",
                "dialog: map [OK]", "finished: ListScreen", "no activity left: the app has ended", "",
            }, lines);
        }
    }
}
