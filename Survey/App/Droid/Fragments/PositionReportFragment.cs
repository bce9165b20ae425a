/*
 * Subscribes to the position manager's events once the view is built. Each reading is turned into
 * a point on the thread that raised the event. The point is then posted to the UI thread, where
 * Report updates LastPoint, the navigation and the labels. OnDestroy disposes the fragment, which
 * detaches the handler through DestroyEvents, and Report checks isDisposed because a posted update
 * can still run after that.
 */
using System;
using System.Globalization;
using Android.Views;
using Android.Widget;
using App.Droid.CustomViews;
using Base.Droid.Methods;
using Brimeto.Ems;
using Brimeto.Ems.Cross.Types;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

namespace App.Droid.Fragments
{
    /// <summary>
    /// Reports the receiver's current position (IPositionManager): grid north, east and elevation when the job has a
    /// coordinate system (IsGridCoor), else latitude, longitude and height, with the solution. The position is moved
    /// back by the job's single point offset, which the stakeout service adds to its targets. Each position becomes
    /// LastPoint and the stakeout navigation's current point.
    /// </summary>
    public class PositionReportFragment : AtomBaseFragment
    {
        /// <summary>
        /// Resolved in InitFields and null until then, which is why DestroyEvents checks it before
        /// unsubscribing.
        /// </summary>
        private IPositionManager positionManager;
        private TextView north;
        private TextView east;
        private TextView elevation;
        private TextView solution;

        public StakeoutNavigation StakeoutNavigation { get; set; }

        /// <summary>
        /// Chooses both the labels Report writes and the CoordinateType stamped on each point. It
        /// is read at every reading, so a change takes effect with the next position.
        /// </summary>
        public bool IsGridCoor { get; set; }

        public ICrs Crs { get; set; }

        /// <summary>
        /// Null means no offset: the handler then subtracts the fields of a new SinglePointOffset.
        /// </summary>
        public SinglePointOffset SinglePointOffset { get; set; }

        public PointPoco LastPoint { get; private set; }

        /// <summary>Whether a position has come.</summary>
        public bool IsPosReporting
        {
            get { return LastPoint != null; }
        }

        protected override View Inflat(ViewGroup container)
        {
            return inflater.Inflate(Resource.Layout.PositionReport, container, false);
        }

        protected override void FindViews()
        {
            north = viewList.FindViewById<TextView>(view, Resource.Id.positionNorth);
            east = viewList.FindViewById<TextView>(view, Resource.Id.positionEast);
            elevation = viewList.FindViewById<TextView>(view, Resource.Id.positionElevation);
            solution = viewList.FindViewById<TextView>(view, Resource.Id.positionSolution);
        }

        protected override void InitFields()
        {
            positionManager = PlatBase.GetDenpendency<IPositionManager>();
        }

        protected override void InitConfig()
        {
        }

        protected override void InitViews()
        {
            // Subscribing here relies on Initialize calling InitFields first; otherwise
            // positionManager would still be null.
            positionManager.PositionChanged += PositionManager_PositionChanged;
        }

        private void PositionManager_PositionChanged(object sender, EventArgs<IGnssPositionReading> e)
        {
            IGnssPositionReading reading = e.Value;
            // Example: north 1000.250 with a northOffset of 0.250 gives North 1000.000. Latitude,
            // longitude and height are copied unchanged, so only the grid values carry the offset.
            SinglePointOffset offset = SinglePointOffset ?? new SinglePointOffset();
            PointPoco point = new PointPoco
            {
                North = reading.North - offset.northOffset,
                East = reading.East - offset.eastOffset,
                Elevation = reading.Elevation - offset.elevationOffset,
                Latitude = reading.Latitude,
                Longitude = reading.Longitude,
                Height = reading.Height,
                SolutionType = reading.SolutionType,
                CoordinateType = IsGridCoor ? CoordinateType.Grid : CoordinateType.Geodetic,
                TimeStampStart = DateTime.Now
            };
            // The event may arrive off the UI thread, and views may only be touched on it, so the
            // point is built here and the rest is posted.
            Activity.RunOnUiThread(() => Report(point));
        }

        private void Report(PointPoco point)
        {
            // A reading posted just before OnDestroy can run after disposal; returning here keeps
            // it from writing to views the fragment has freed.
            if (isDisposed)
            {
                return;
            }
            LastPoint = point;
            if (StakeoutNavigation != null)
            {
                StakeoutNavigation.CurrentPoint = point;
            }
            // Grid values use three decimals and latitude and longitude eight. For example, a
            // north of 1000.25 appears as the label text, a space and 1000.250.
            north.Text = IsGridCoor ? Label(Resource.String.position_north, point.North, "0.000") : Label(Resource.String.position_latitude, point.Latitude, "0.00000000");
            east.Text = IsGridCoor ? Label(Resource.String.position_east, point.East, "0.000") : Label(Resource.String.position_longitude, point.Longitude, "0.00000000");
            elevation.Text = IsGridCoor ? Label(Resource.String.position_elevation, point.Elevation, "0.000") : Label(Resource.String.position_height, point.Height, "0.000");
            solution.Text = point.SolutionType;
        }

        private string Label(int label, double value, string format)
        {
            return GetString(label) + " " + value.ToString(format, CultureInfo.InvariantCulture);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Disposing runs DestroyEvents, so the position manager stops calling the handler of a
            // destroyed fragment.
            Dispose();
        }

        protected override void DestroyEvents()
        {
            if (positionManager != null)
            {
                positionManager.PositionChanged -= PositionManager_PositionChanged;
            }
        }

        protected override void DestroyObjects()
        {
        }
    }
}
