/*
 * Gives each result-returning call its own small integer, 1 to 22, so OnActivityResult can tell
 * which screen has returned. A new screen needs a value that is not used yet.
 */
namespace App.Droid.Utils
{
    /// <summary>The request codes of the screens that the app starts for a result.</summary>
    public static class AtomRequestCode
    {
        /// <summary>
        /// The GNSS point stakeout uses select, define, measure and settings; the line group from 5
        /// and the optical groups from 9 follow the same order.
        /// </summary>
        public const int stakeout_point_select = 1;
        public const int stakeout_point_define = 2;
        public const int stakeout_point_measure = 3;
        public const int stakeout_settings = 4;
        public const int stakeout_line_select = 5;
        public const int stakeout_line_define = 6;
        public const int stakeout_line_measure = 7;
        public const int stakeout_line_settings = 8;
        public const int stakeout_optical_point_select = 9;
        public const int stakeout_optical_point_define = 10;
        public const int stakeout_optical_point_setting = 11;
        public const int stakeout_optical_line_select = 12;
        public const int stakeout_optical_line_define = 13;
        public const int stakeout_optical_line_settings = 14;
        /// <summary>
        /// Codes 15 and 16 serve road stakeout. Codes 17 to 22 serve choosing the road's horizontal
        /// start point and PI point by selecting, defining or measuring them.
        /// </summary>
        public const int survey_stakeout_road_settings = 15;
        public const int survey_stakeout_road_list = 16;
        public const int road_define_horizontal_start_point_select = 17;
        public const int road_define_horizontal_start_point_define = 18;
        public const int road_define_horizontal_start_point_measure = 19;
        public const int road_define_horizontal_pi_point_select = 20;
        public const int road_define_horizontal_pi_point_define = 21;
        public const int road_define_horizontal_pi_point_measure = 22;
    }
}
