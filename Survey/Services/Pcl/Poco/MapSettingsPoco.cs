/*
 * Holds the map's two zoom levels and whether it scrolls automatically.
 */
namespace Services.Pcl.Poco
{
    public class MapSettingsPoco
    {
        public int ZoomLevel { get; set; }

        public int RoadMapZoomLevel { get; set; }

        public bool AutoScroll { get; set; }
    }
}
