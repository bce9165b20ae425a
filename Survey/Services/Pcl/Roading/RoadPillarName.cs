/*
 * Three pillar names held as plain static text. Readers get the values, not the field names.
 */
namespace Services.Pcl.Roading
{
    public class RoadPillarName
    {
        public static string centralPillar = "CentralPillar";
        public static string leftPillar = "LeftPillar";
        public static string RightPillar = "RightPillar";
    }
}
