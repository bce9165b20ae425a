using System;
using System.Collections.Generic;
using Services.Pcl.Poco;
using Services.Pcl.Roads;

namespace App.Droid.Utils
{
    /// <summary>
    /// What a screen is started with, as JSON under ConstValue.NavToKey: the caller's type, and the operation on a
    /// named item.
    /// </summary>
    public class ActivityNavParam
    {
        public Type typeActivity;
        public OperationType type;
        public NamePoco poco;
    }

    public class ViewPointsParam : ActivityNavParam
    {
        public ViewPointsType viewPointsType;
    }

    public class DefineParam : ActivityNavParam
    {
    }

    public class SurveyGnssParam : ActivityNavParam
    {
        public SurveyGnssType surveyType;
        public SurveyPurpose purpose;
    }

    public class ViewLinesParam : ActivityNavParam
    {
        public ViewLinesType viewLinesType;
        public JobPoco jobPoco;
    }

    public class ViewRoadsParam : ActivityNavParam
    {
        public ViewRoadsType viewRoadsType;
    }

    public class OpticalSurveySettingsParam : ActivityNavParam
    {
        public bool isStakeout;
    }

    /// <summary>What the map shows: a road's horizontal items, or everything around a centre point.</summary>
    public class MapParam : ActivityNavParam
    {
        public MapOperationType operationType;
        public List<RoadHorizontalDefineItem> list;
        public PointPoco centerPoint;
    }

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
