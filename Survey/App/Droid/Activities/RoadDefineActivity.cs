/*
 * Hosts the road definition screens as six fragments sharing one container, switches between them
 * through Index, and holds the RoadPoco they work on. The navigation parameter decides whether a
 * blank road is built or an existing one is found by name, and it sets the read and edit flags.
 * Back and Home first return to fragment 0 and exit only from there; outside read mode, exiting
 * asks for confirmation. The map button checks the active job's coordinate system. For
 * intersection-based alignments of new roads it asks whether to recalculate stations, then opens
 * the map with the horizontal items.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Base.Droid.Activities;
using Base.Droid.Methods;
using Services.Pcl.Poco;
using Services.Pcl.Roads;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Droid.Fragments;
using App.Droid.Methods;
using Newtonsoft.Json;
using Base.Droid;
using Android.Content;
using App.Droid.Utils;
using Brimeto.Ems.Cross;
using Base.Droid.Utils;
using Services.Pcl.Files;
using Android.Graphics.Drawables;
using Brimeto.Ems.UserNotification;
using Services.Pcl.Exceptions;
using Brimeto.ITRF.Services;
using Services.Pcl.Services;
using App.Droid.Adapters;
using Services.Pcl.Services.Impl;
using Base.Droid.Methods.Customized.Search;
using Services.Pcl.Utils;
using Android.Widget;

namespace App.Droid.Activities
{
    [Activity(Label = "RoadDefineActivity",
        Icon = "@drawable/ic_action_atom",
        Exported = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.LayoutDirection)]
    public class RoadDefineActivity : AtomFragmentBaseActivity
    {
        /// <summary>
        /// Filled in Initialize; GetFragment returns the entry at Index, so the array must exist
        /// before any fragment is loaded.
        /// </summary>
        private AtomBaseFragment[] fragmentList;
        /// <summary>
        /// Road being defined, created empty or looked up by name in InitRoad.
        /// </summary>
        public RoadPoco roadPoco;
        private int index; //子fragment下标
        /// <summary>
        /// Read by OnCreateOptionsMenu to show or hide the map button; change it through IsShowMap
        /// so the menu is rebuilt.
        /// </summary>
        private bool isShowMap = true;
        private ActivityNavParam roadParam;

        /// <summary>
        /// LoadFragment asks GetFragment for fragmentList[Index], which only works once Initialize
        /// has created the array.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            LoadFragment(bundle, Resource.Id.ll_frag, Intent, false);
        }
        protected override void SetContentView()
        {
            SetContentView(Resource.Layout.road_define);
        }

        protected override void Initialize()
        {
            // InitRoad, ShowMap and the mode flags all depend on this parameter, so it is read
            // first.
            roadParam = JsonConvert.DeserializeObject<ActivityNavParam>(Intent.GetStringExtra(ConstValue.NavToKey));
            if (ActionBar != null)
            {
                AtomActionBarMethods.SetTitle(ActionBar, Resources.GetString(Resource.String.road_add),
                    PlateauService.jobService.ActiveJob);
                // The map image button in the custom action bar view is wired to ShowMap.
                actions = new List<CustomViewAction>
                {
                     new CustomViewAction(Resource.Id.imgBtnMap, ShowMap)
                };

                actionViewList = BaseActionBarMethods.setActionBarCustomView(this, ActionBar, Resource.Layout.actionbar_map, actions);
            }
            InitRoad();
            // A fragment's position in this array is the Index value that shows it; position 4 is
            // also checked in ShowMap.
            fragmentList = new AtomBaseFragment[6];
            fragmentList[0] = new RoadDefineFragment();
            fragmentList[1] = new RoadDefineHorizontalFragment();
            fragmentList[2] = new RoadDefineVerticalFragment();
            fragmentList[3] = new RoadDefineTransverseFragment();
            fragmentList[4] = new RoadDefineHorizontalIntersectionFragment();
            fragmentList[5] = new RoadDefineCheckFragment();
            base.Initialize();
        }

        private void ShowMap(object sender, EventArgs e)
        {
            try
            {
                JobPoco jobInfo = PlateauService.jobService.GetActiveJob();
                // The map is refused when there is no active job or when its coordinate system
                // neither exists nor uses grid scale.
                if (jobInfo == null || (jobInfo != null && !jobInfo.CoordSys.IsCoordSysExist() && !jobInfo.CoordSys.IsGridScale()))
                {
                    BasePopupMethods.AlertOK(this, Resource.String.job_coordinate_system_error);
                    return;
                }

                // Index 4 is the intersection fragment, so this branch is also taken while that
                // fragment is shown, whatever the stored define method is.
                if (roadPoco.RoadInfo.horizontalDefineMethod == RoadHorizontalDefineMethod.Intersection || Index == 4)//水平线形由交点组成，查看地图时需询问是否重新计算交点水平线形桩号
                {
                    if (roadParam.type == OperationType.New)//新建
                    {
                        // At least two intersection points are needed before stations can be
                        // calculated; with fewer the map is not opened.
                        if (roadPoco.RoadInfo.listIntersectionPoints.Count < 2)
                        {
                            BasePopupMethods.AlertOK(this, Resource.String.intersection_point_must_two);
                            return;
                        }

                        List<string> menu = new List<string>()
                        {
                            Resources.GetString(Resource.String.button_yes),
                            Resources.GetString(Resource.String.button_no)
                        };
                        // The Yes and No choices both recalculate stations and rebuild
                        // listHorizontalItems from the points, differing only in the flag passed
                        // to CalcIntersectionStation; the map opens after the list is replaced.
                        List<Action> menuActions = new List<Action>()
                        {
                            () =>{
                                RoadIntersection.CalcIntersectionStation(roadPoco.RoadInfo.listIntersectionPoints, true);
                                roadPoco.RoadInfo.listHorizontalItems = RoadIntersection.TransferIntersectionToXYF(roadPoco.RoadInfo.listIntersectionPoints);
                                ShowMapHandler();
                            },
                             () =>{
                                 RoadIntersection.CalcIntersectionStation(roadPoco.RoadInfo.listIntersectionPoints, false);
                                 roadPoco.RoadInfo.listHorizontalItems = RoadIntersection.TransferIntersectionToXYF(roadPoco.RoadInfo.listIntersectionPoints);
                                 ShowMapHandler();
                             }
                        };
                        BasePopupMethods.AlertSelect(this, menu, menuActions, string.Empty, null);
                    }
                    else
                    {
                        // For existing roads the stored horizontal items are shown without
                        // recalculation.
                        ShowMapHandler();
                    }
                }
                else
                {
                    ShowMapHandler();
                }
            }
            catch (Exception ex)
            {
                this.Logger<RoadDefineActivity>().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the horizontal items as JSON in a ViewRoad MapParam; ClearTop with SingleTop
        /// reuses a MapActivity already in the task instead of stacking a new one.
        /// </summary>
        private void ShowMapHandler()
        {
            MapParam mapParam = new MapParam();
            mapParam.operationType = MapOperationType.ViewRoad;
            mapParam.list = roadPoco.RoadInfo.listHorizontalItems;
            Intent it = new Intent(this, typeof(MapActivity));
            it.PutExtra(ConstValue.NavToKey, JsonConvert.SerializeObject(mapParam));
            it.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            this.StartActivity(it);
        }
        /// <summary>
        /// The map button lives in the custom action bar view set in Initialize, so its visibility
        /// is set here from isShowMap on every menu rebuild.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            View viewMap = FindViewById(Resource.Id.imgBtnMap);
            if (isShowMap)
                viewMap.Visibility = ViewStates.Visible;
            else
                viewMap.Visibility = ViewStates.Gone;
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// 初始化路线信息
        /// </summary>
        private void InitRoad()
        {
            // A new road gets all five item lists created empty, so fragments and ShowMap can read
            // counts without null checks; otherwise List.Find returns null when no stored road has
            // the parameter's name.
            if (roadParam.type == OperationType.New)
            {
                roadPoco = new RoadPoco();
                roadPoco.UpdateTime = DateTime.Now;
                roadPoco.RoadInfo = new Road();
                roadPoco.RoadInfo.listHorizontalItems = new List<RoadHorizontalDefineItem>();
                roadPoco.RoadInfo.listVerticalItems = new List<RoadVerticalDefineItem>();
                roadPoco.RoadInfo.listLeftTranverseItems = new List<RoadTranverseDefineItem>();
                roadPoco.RoadInfo.listRightTranverseItems = new List<RoadTranverseDefineItem>();
                roadPoco.RoadInfo.listIntersectionPoints = new List<IntersectionPoint>();
            }
            else
            {
                roadPoco = PlateauService.roadService.ListRoadInfo().Find(x => x.Name == roadParam.poco.Name);
            }
            // Detail sets read mode and Edit sets edit mode; New leaves both false.
            IsReadMode = roadParam.type == OperationType.Detail;
            IsEditMode = roadParam.type == OperationType.Edit;
        }

        /// <summary>
        /// Returns the same instance each time for a given Index, so a fragment keeps its object
        /// across switches.
        /// </summary>
        protected override Fragment GetFragment()
        {
            return fragmentList[Index];
        }

        /// <summary>
        /// Back on any fragment other than 0 goes back to fragment 0 instead of leaving; on
        /// fragment 0 it calls Exit, and the key is consumed either way.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                if (Index != 0)
                {
                    Index = 0;
                }
                else
                {
                    Exit();
                }
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Home behaves exactly like Back.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                if (Index != 0)
                {
                    Index = 0;
                }
                else
                {
                    Exit();
                }
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Outside read mode the activity finishes only when the user confirms in the dialog; in
        /// read mode it finishes at once.
        /// </summary>
        private void Exit()
        {
            if (!IsReadMode)
            {
                BasePopupMethods.AlertConfirm(this, Resource.String.base_action_exit_hint, Resource.String.roa_new_exit_hint,
                    () =>
                {
                    Finish();
                    return true;
                });
                return;
            }
            Finish();
        }

        public bool IsShowMap
        {
            get
            {
                return isShowMap;
            }
            set
            {
                isShowMap = value;
                InvalidateOptionsMenu();
            }
        }

        /// <summary>
        /// Setting Index reloads the container with the fragment at the new value, even when the
        /// value is unchanged.
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
                LoadFragment(null, Resource.Id.ll_frag, Intent, false);
            }
        }

        public bool IsReadMode { get; set; }

        public bool IsEditMode { get; set; }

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

        protected override void DestroyEvents()
        {
        }

        /// <summary>
        /// Disposes the six fragment instances created in Initialize.
        /// </summary>
        protected override void DestroyObjects()
        {
            BaseDisposeMethods.DisposeFragment(fragmentList[0]);
            BaseDisposeMethods.DisposeFragment(fragmentList[1]);
            BaseDisposeMethods.DisposeFragment(fragmentList[2]);
            BaseDisposeMethods.DisposeFragment(fragmentList[3]);
            BaseDisposeMethods.DisposeFragment(fragmentList[4]);
            BaseDisposeMethods.DisposeFragment(fragmentList[5]);
        }
    }
}
