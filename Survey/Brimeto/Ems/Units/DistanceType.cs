namespace Brimeto.Ems.Units
{
    /// <summary>
    /// 距离类型。
    /// </summary>
	public enum DistanceType
    {
        /// <summary>
        /// 米。
        /// </summary>
		Meter,
        /// <summary>
        /// 英尺。
        /// </summary>
		Feet,
        /// <summary>
        /// 美制英尺。
        /// </summary>
		FeetUS
	}
}
