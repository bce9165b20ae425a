using Utils.Pcl;

namespace Utils.Pcl
{
    /// <summary>
    /// 角度类型。
    /// </summary>
	public enum AngleType
    {
        /// <summary>
        /// 角度制。
        /// </summary>
		Degree,
        /// <summary>
        /// 度分秒制。
        /// </summary>
		DDMMSS,
        /// <summary>
        /// 弧度制。
        /// </summary>
		Radian,
        /// <summary>
        /// Gon制（测量中使用，将圆周等分为400份）。
        /// </summary>
		Gon
	}

    /// <summary>
    /// 面积类型。
    /// </summary>
	public enum AreaType
    {
        /// <summary>
        /// 平方米。
        /// </summary>
		SquareMeter,
        /// <summary>
        /// 公顷。
        /// </summary>
		Hectare,
        /// <summary>
        /// 亩。
        /// </summary>
		Mu
	}

    /// <summary>
    /// 气压类型。
    /// </summary>
	public enum PressureType
    {
        /// <summary>
        /// 毫巴。
        /// </summary>
		Millibar,
        /// <summary>
        /// 英制汞柱。
        /// </summary>
		InchMercury,
        /// <summary>
        /// 毫米汞柱。
        /// </summary>
		MillimeterMercury
	}

    /// <summary>
    /// 温度类型。
    /// </summary>
	public enum TemperatureType
    {
        /// <summary>
        /// 摄氏度。
        /// </summary>
		Celsius,
        /// <summary>
        /// 华氏度。
        /// </summary>
		Fahrenheit
	}
}
