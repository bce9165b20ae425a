/*
 * Holds optical target settings and the face order and stakeout perspective used in optical
 * surveys.
 */
namespace Services.Pcl.Utils
{
    public class OpticalTarget
    {
        public OpticalTarget()
        {
            IsDR = false;
        }

        public bool IsDR { get; set; }

        public string TargetType { get; set; }

        
        public bool IsLayserOn { get; set; }

        public double TargetHightPrism { get; set; }

        public double TargetHightDR { get; set; }

        /// <summary>
        /// Reads and writes go to one of two stored heights depending on IsDR, so call order
        /// matters. With IsDR false, setting TargetHight to 1.5 stores TargetHightPrism = 1.5. If
        /// IsDR is then switched to true, reads return TargetHightDR, which stays 0 until it is
        /// set.
        /// </summary>
        public double TargetHight
        {
            get
            {
                if(IsDR)
                {
                    return this.TargetHightDR;
                }
                else
                {
                    return this.TargetHightPrism;
                }
            }
            set
            {
                if (IsDR)
                {
                    this.TargetHightDR = value;
                }
                else
                {
                    this.TargetHightPrism = value;
                }
            }
        }

        public double PrismConstant { get; set; }

        /// <summary>
        /// Kept separately from PrismConstant, and nothing here keeps the two in step.
        /// </summary>
        public double PrismConstantDisplay { get; set; }
    }

    public class OpticalSurveySettings
    {
        public FaceOrderSurvey FaceOrder { get; set; }

        public OpticalStakeoutPerspective StakeoutPerspective { get; set; }
    }
}
