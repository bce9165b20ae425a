/*
 * Modes that a started screen reads from its navigation parameter to decide how it behaves.
 * Several of these enums hold a single value.
 */
namespace App.Droid.Utils
{
    public enum OperationType
    {
        New,
        Edit,
        Detail,
    }

    public enum MapOperationType
    {
        ViewAll,
        ViewRoad,
    }

    public enum ViewPointsType
    {
        ViewAndSelect,
        ViewFromStakeout,
    }

    public enum ViewLinesType
    {
        ViewAndSelect,
    }

    public enum ViewRoadsType
    {
        ViewFromStakeout,
    }

    public enum SurveyGnssType
    {
        Point,
    }

    public enum SurveyPurpose
    {
        Select,
    }

    public enum ViewRoverConfigurationsType
    {
        ViewAndSelect,
    }
}
