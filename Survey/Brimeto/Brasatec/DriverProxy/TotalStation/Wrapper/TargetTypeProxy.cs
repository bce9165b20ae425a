/*
 * Each target kind has an explicit number from 0 to 21, with none skipped. Code that casts numbers
 * to this enum depends on these values.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The prisms and targets that the native driver knows.
    /// </summary>
    public enum TargetTypeProxy
    {
        LEICA_360 = 0,
        LEICA_360_MINI = 1,
        LEICA_REFLECTIVE = 2,
        BRIMETO_360 = 3,
        BRIMETO_360_VERSAVO = 4,
        LEICA_MINI_360 = 5,
        LEICA_MINI_ROUND = 6,
        LEICA_MINI_VERSAVO_360 = 7,
        TOPCON_360 = 8,
        TOPCON_360x = 9,
        TOPCON_360x_v2 = 10,
        LEICA_Prism360 = 11,
        LEICA_Prism360_320 = 12,
        LEICA_Prism360_X = 13,
        FARO_ORION_PB = 14,
        NIKON_360_FARO = 15,
        NIKON_360_FARO_MINI = 16,
        SOKKIA_360 = 17,
        SOKKIA_360x = 18,
        BRIMETO_360x = 19,
        LEICA_MINI_360x = 20,
        /// <summary>
        /// New kinds go after the last value, so earlier numbers keep their meaning.
        /// </summary>
        CST_BERGER_360 = 21
    }
}
