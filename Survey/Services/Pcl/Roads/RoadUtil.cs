using System;

namespace Services.Pcl.Roads
{
    /// <summary>
    /// 道路计算工具
    /// </summary>
    public class RoadUtil
    {
        /// <summary>
        /// 计算两点之间的距离
        /// </summary>
        /// <param name="aN"></param>
        /// <param name="aE"></param>
        /// <param name="bN"></param>
        /// <param name="bE"></param>
        /// <returns></returns>
        public static double CalcDistanceByTwoPoint(double aN, double aE, double bN, double bE)
        {
            return Math.Sqrt(Math.Pow((bN - aN), 2) + Math.Pow((bE - aE), 2));
        }

        /// <summary>
        /// 计算直线方位角
        /// </summary>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="tx"></param>
        /// <param name="ty"></param>
        /// <returns></returns>
        public static double CalcLineAzimuth(double sx, double sy, double tx, double ty)
        {
            //计算方位角
            double d1, d2;
            d1 = tx - sx;
            // The tiny addition keeps d2 from being zero, so due-north or due-south lines do not
            // divide by zero.
            d2 = ty - sy + Math.Pow(10, -20);
            var afa = Math.Sign(d2) / 2d;
            // Gives 0 to 360 degrees clockwise from north, with sx,sy taken as north,east.
            // Example: a target due east gives 90.
            return (Math.PI * (1 - afa) - Math.Atan(d1 / d2)) * 180 / Math.PI;
        }

        /// <summary>
        /// 修改角度的余弦
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double mcos(double angle)
        {
            return Math.Cos(angle*(Math.PI/180));
        }

        /// <summary>
        /// 修改角度的正弦
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double msin(double angle)
        {
            return Math.Sin(angle * (Math.PI / 180));
        }

        /// <summary>
        /// 修改角度的正切
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static double mtan(double angle)
        {
            return Math.Tan(angle * (Math.PI / 180));
        }
    }
}
