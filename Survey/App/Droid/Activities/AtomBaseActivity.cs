using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using App.Droid.Utils;
using Base.Droid.Utils;
using Newtonsoft.Json;

namespace App.Droid.Activities
{
    /// <summary>
    /// The base of the app's screens. OnCreate sets the content view and then initializes the screen: it finds the
    /// views, fills the fields, applies the configuration and wires the views, in that order. When the screen is
    /// destroyed it is disposed, which unwires its events and frees its objects.
    /// </summary>
    public abstract class AtomBaseActivity : Activity
    {
        /// <summary>The views found by FindViews, freed with the screen.</summary>
        protected List<View> viewList = new List<View>();
        protected List<CustomViewAction> actions;
        protected List<View> actionViewList;
        protected bool isDisposed;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView();
            Initialize();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Dispose();
        }

        /// <summary>Home in the action bar leaves the screen.</summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Close();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>Leaves the screen; a result set before goes back to the caller.</summary>
        public void Close()
        {
            Finish();
        }

        /// <summary>Leaves the screen, returning the result as JSON under ConstValue.NavBackKey to the caller that the parameter names.</summary>
        protected void Close(ActivityNavParam param, object result)
        {
            Intent intent = new Intent(this, param.typeActivity);
            intent.PutExtra(ConstValue.NavBackKey, JsonConvert.SerializeObject(result));
            SetResult(Result.Ok, intent);
            Close();
        }

        protected abstract void SetContentView();

        protected virtual void Initialize()
        {
            FindViews();
            InitFields();
            InitConfig();
            InitViews();
        }

        protected abstract void FindViews();

        protected abstract void InitFields();

        protected abstract void InitConfig();

        protected abstract void InitViews();

        protected abstract void DestroyEvents();

        protected abstract void DestroyObjects();

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                isDisposed = true;
                DestroyEvents();
                DestroyObjects();
                viewList.ForEach(v => v.Dispose());
            }
            base.Dispose(disposing);
        }
    }
}
