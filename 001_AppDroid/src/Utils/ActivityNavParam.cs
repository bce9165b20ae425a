using System.Collections.Generic;
using Services.Pcl.Poco;

namespace App.Droid.Utils
{
    /// <summary>
    /// Carries how the list of saved receiver setups should be shown on the next screen.
    /// </summary>
    public class ViewRoverConfigurationsParam : ActivityNavParam
    {
        public ViewRoverConfigurationsType viewRoverConfigurationsType;
    }

    /// <summary>
    /// Returns the points picked on a map, plus the measured point's name.
    /// </summary>
    public class MapMeasureResult
    {
        public List<PointPoco> PointList;
        public string measurePtName;
    }
}
