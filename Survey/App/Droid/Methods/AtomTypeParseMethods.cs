using Android.Content.Res;
using Services.Pcl.Roads;
using Services.Pcl.Utils;

namespace App.Droid.Methods
{
    public static class AtomTypeParseMethods
    {
        /// <summary>The name of a road element's turn; a straight has none of its own.</summary>
        public static string RoadDirectionToString(Resources resources, RoadItemDirection direction)
        {
            switch (direction)
            {
                case RoadItemDirection.Left: return resources.GetString(Resource.String.Left);
                case RoadItemDirection.Right: return resources.GetString(Resource.String.Right);
                default: return resources.GetString(Resource.String.Straight);
            }
        }

        /// <summary>The turn that RoadDirectionToString names; any other text is a straight (Unknown).</summary>
        public static RoadItemDirection GetRoadDirectionByString(Resources resources, string text)
        {
            if (text == resources.GetString(Resource.String.Left))
            {
                return RoadItemDirection.Left;
            }
            return text == resources.GetString(Resource.String.Right) ? RoadItemDirection.Right : RoadItemDirection.Unknown;
        }

        public static FeatureSourceType GetAllSourceTypeExcept(FeatureSourceType sourceType)
        {
            return FeatureSourceType.All & ~sourceType;
        }
    }
}
