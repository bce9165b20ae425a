/*
 * Lists the stored rover configurations, lets the user delete one with a long press, and, in
 * select mode, returns the tapped configuration to the caller. InitConfig fills two parallel
 * lists: the configuration objects from the receiver service, and one row of display strings per
 * configuration. The adapter shows the rows. Deletion removes the same index from both lists so
 * they stay aligned. The navigation parameter read in Initialize decides whether a plain tap does
 * anything.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Base.Droid;
using Base.Droid.Methods;
using Base.Droid.Utils;
using Newtonsoft.Json;
using Services.Pcl.Poco;
using App.Droid.Methods;
using Base.Droid.Adapters;
using App.Droid.Adapters;
using System.Globalization;
using Services.Pcl.Utils;
using App.Droid.Utils;
using Brimeto.Brasatec.TotalStation;
using Brimeto.Ems.Cross;
using Services.Pcl.Services;
using Brimeto.Ems.Component;
using Android.OS;

namespace App.Droid.Activities
{
    [Activity(Label = "ManageDeviceActivity",
        Icon = "@drawable/ic_action_atom",
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.LayoutDirection)]
    public class ManageRoverConfigActivity : AtomBaseActivity
    {
        protected ListView roverConfigs;
        protected ListViewAdapter roverConfigsAdapter;
        /// <summary>
        /// Each inner list is one displayed row holding the name and then the local update time, at
        /// the same index as the matching entry in roverConfigsPocos.
        /// </summary>
        protected List<List<string>> roverConfigsInfo;
        protected List<NamePoco> roverConfigsPocos;
        /// <summary>
        /// Saved on long press because the delete action runs later from the popup and must know
        /// which row was pressed.
        /// </summary>
        protected int selectedPosition;
        private ViewRoverConfigurationsParam viewRoverConfigurationsParam;

        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.configure_roverconfig_manage);
        }

        protected override void Initialize()
        {
            // Read before base.Initialize runs; RoverConfigs_ItemClick reads its view type and
            // target activity type on every tap.
            viewRoverConfigurationsParam = JsonConvert.DeserializeObject<ViewRoverConfigurationsParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            base.Initialize();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (ActionBar != null)
            {
                AtomActionBarMethods.SetTitle(ActionBar, Resources.GetString(Resource.String.receiver_setting_roverconfig),
                    PlateauService.jobService.ActiveJob);
            }
        }

        protected override void DestroyEvents()
        {
            if (roverConfigs != null)
                roverConfigs.ItemLongClick -= roverConfigs_ItemLongClick;
        }

        protected override void DestroyObjects()
        {
        }

        protected override void FindViews()
        {
            roverConfigs = viewList.FindViewById<ListView>(this, Resource.Id.listview_roverconfigs);
        }

        protected override void InitFields()
        {
            roverConfigsPocos = new List<NamePoco>();
            roverConfigsInfo = new List<List<string>>();
        }

        protected override void InitConfig()
        {
            try
            {
                // A null result leaves roverConfigsInfo empty, and the adapter is still attached,
                // so the list shows no rows; if anything throws before the adapter line, the list
                // gets no adapter and the error is only logged.
                roverConfigsPocos = PlateauService.receiverService.ListRoverConfig();
                if (roverConfigsPocos != null)
                {
                    foreach (NamePoco roverConfig in roverConfigsPocos)
                    {
                        List<string> info = new List<string>();
                        info.Add(roverConfig.Name);
                        // Converted to local time and formatted with the invariant culture, so the
                        // shown text does not follow the device locale.
                        info.Add(roverConfig.UpdateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture));
                        roverConfigsInfo.Add(info);
                    }
                }
                roverConfigsAdapter = GetListViewAdapter();
                roverConfigs.Adapter = roverConfigsAdapter;               
            }
            catch (Exception e)
            {
                this.Logger<ManageRoverConfigActivity>().Error(e.ToString());
            }
        }

        /// <summary>
        /// Called from InitConfig after the rows are built; overriding it lets a subclass bind
        /// roverConfigsInfo with another adapter or row layout.
        /// </summary>
        protected virtual ListViewAdapter GetListViewAdapter()
        {
            return new ListViewAdapter(this, Resource.Layout.common_lvitem_dimension_nametime, roverConfigsInfo);
        }

        protected override void InitViews()
        {
            roverConfigs.ItemLongClick += roverConfigs_ItemLongClick;
            roverConfigs.ItemClick += RoverConfigs_ItemClick;
        }

        /// <summary>
        /// Opens a one-entry menu whose only action is delete, applied to the pressed position.
        /// </summary>
        void roverConfigs_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            selectedPosition = e.Position;
            List<string> menu = new List<string>()
            {
                Resources.GetString(Resource.String.button_delete)
            };
            List<Action> menuActions = new List<Action>()
            {
                () =>
                {
                    DeleteItem();                    
                }
            };
            BasePopupMethods.AlertSelect(this, menu, menuActions, Resources.GetString(Resource.String.info), null);
        }

        private void DeleteItem()
        {
            // On success the row and its configuration are removed at the same index so later
            // positions still match; on failure both lists are left unchanged and an alert is
            // shown.
            if (PlateauService.receiverService.DeleteRoverConfig(roverConfigsPocos[selectedPosition]))
            {
                roverConfigsInfo.RemoveAt(selectedPosition);
                roverConfigsAdapter.NotifyDataSetChanged();
                roverConfigsPocos.RemoveAt(selectedPosition);
            }
            else
            {
                BasePopupMethods.AlertOK(this, Resource.String.receiver_roverconfig_delete_exception);
            }
        }

        private void RoverConfigs_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // In any other view type a tap does nothing; in select mode the tapped configuration
            // is sent back as JSON under NavBackKey with Result.Ok and the screen closes.
            if (viewRoverConfigurationsParam.viewRoverConfigurationsType == ViewRoverConfigurationsType.ViewAndSelect)
            {                
                Intent intent = new Intent(this, viewRoverConfigurationsParam.typeActivity);
                intent.PutExtra(ConstValue.NavBackKey, JsonConvert.SerializeObject(roverConfigsPocos[e.Position]));
                SetResult(Result.Ok, intent);
                Close();
            }
        }
    }
}
