/*
 * Writes the typed name and interval back into the activity's shared roadPoco whenever a page
 * button is pressed. It then switches the activity to that page by setting its Index. InitConfig
 * refills the fields from roadPoco each time the view is built, so values entered here survive a
 * visit to another page. Which alignment button is offered follows the horizontal define method
 * that the other pages store.
 */
using System;
using System.Globalization;
using Android.Views;
using Android.Widget;
using App.Droid.Activities;
using Base.Droid.CustomViews;
using Base.Droid.Methods;
using Services.Pcl.Roads;
using Utils.Pcl.Methods;

namespace App.Droid.Fragments
{
    /// <summary>
    /// Page 0 of the road definition: the road's name and stakeout interval, and the way into the other pages.
    /// The horizontal alignment is defined by elements or by intersection points: once one of the two holds the
    /// alignment (the method its page sets), the other is no longer offered.
    /// </summary>
    class RoadDefineFragment : AtomBaseFragment
    {
        private EditText roadName;
        private DistanceEditText roadInterval;
        private Button horizontalElements;
        private Button horizontalIntersection;
        private Button vertical;
        private Button transverse;
        private Button check;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            ((RoadDefineActivity)Activity).IsShowMap = true;
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.RoadDefineFragment, container, false);
        }

        protected override void FindViews()
        {
            roadName = viewList.FindViewById<EditText>(view, Resource.Id.roadDefineName);
            roadInterval = viewList.FindViewById<DistanceEditText>(view, Resource.Id.roadDefineInterval);
            horizontalElements = viewList.FindViewById<Button>(view, Resource.Id.roadDefineHorizontalElements);
            horizontalIntersection = viewList.FindViewById<Button>(view, Resource.Id.roadDefineHorizontalIntersection);
            vertical = viewList.FindViewById<Button>(view, Resource.Id.roadDefineVertical);
            transverse = viewList.FindViewById<Button>(view, Resource.Id.roadDefineTransverse);
            check = viewList.FindViewById<Button>(view, Resource.Id.roadDefineCheck);
        }

        protected override void InitFields()
        {
        }

        /// <summary>A stored road keeps its name, under which it is found again; read mode changes nothing.</summary>
        protected override void InitConfig()
        {
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            roadName.Text = activity.roadPoco.Name;
            // An interval of zero or less shows as an empty field rather than as 0.
            roadInterval.DistanceText = activity.roadPoco.intervalDistance > 0 ? activity.roadPoco.intervalDistance.ToString(CultureInfo.InvariantCulture) : "";
            // The name is editable only when the road is neither being read nor edited.
            roadName.Enabled = !activity.IsReadMode && !activity.IsEditMode;
            roadInterval.Enabled = !activity.IsReadMode;
            RoadHorizontalDefineMethod method = activity.roadPoco.RoadInfo.horizontalDefineMethod;
            // While the method is neither Intersection nor hItemList, both buttons show. Once one
            // method is set, only its own button remains.
            horizontalElements.Visibility = (method != RoadHorizontalDefineMethod.Intersection).GetVisblility();
            horizontalIntersection.Visibility = (method != RoadHorizontalDefineMethod.hItemList).GetVisblility();
        }

        protected override void InitViews()
        {
            horizontalElements.Click += Page_Click;
            horizontalIntersection.Click += Page_Click;
            vertical.Click += Page_Click;
            transverse.Click += Page_Click;
            check.Click += Page_Click;
        }

        private void Page_Click(object sender, EventArgs e)
        {
            RoadDefineActivity activity = (RoadDefineActivity)Activity;
            BaseMiscMethods.HideKeyboard(context, Activity.CurrentFocus);
            if (!activity.IsReadMode)
            {
                // Stored before the page switch so the check page sees the latest values. Trimming
                // turns a name of only spaces into an empty one, which the check page rejects.
                activity.roadPoco.Name = roadName.Text.Trim();
                // Whatever ValueParseMethods.DoubleParse returns for an empty or invalid entry is
                // stored as is; the check page refuses any interval that is not greater than zero.
                activity.roadPoco.intervalDistance = ValueParseMethods.DoubleParse(roadInterval.DistanceText);
            }
            // Page indices are elements 1, vertical 2, transverse 3 and intersection 4. The check
            // button matches none of these and falls through to 5.
            activity.Index = sender == horizontalElements ? 1 : sender == vertical ? 2 : sender == transverse ? 3 : sender == horizontalIntersection ? 4 : 5;
        }

        protected override void DestroyEvents()
        {
            // All five handlers are attached together, so testing the first button stands for all
            // of them. It is null if FindViews never ran.
            if (horizontalElements != null)
            {
                horizontalElements.Click -= Page_Click;
                horizontalIntersection.Click -= Page_Click;
                vertical.Click -= Page_Click;
                transverse.Click -= Page_Click;
                check.Click -= Page_Click;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
