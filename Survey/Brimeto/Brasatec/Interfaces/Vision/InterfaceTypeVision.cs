namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// BRASATEC interface types specific to Vision
    /// </summary>
    public class InterfaceTypeVision : InterfaceType
    {
        /// <summary>
        /// Interface type for the BRASATEC Vision services
        /// </summary>
        /// <remarks>
        /// This interface should be used on the BRASATEC host in order to inform clients that a vision interface is available.
        /// </remarks>
        public static readonly InterfaceType<IBrasatecVision> Vision = new InterfaceType<IBrasatecVision>("BrasatecVision");
        
        /// <summary>
        /// Interface type for the BRASATEC Vision Projector services
        /// </summary>
        /// <remarks>
        /// This interface should be used on the BRASATEC host in order to inform clients that a projector interface is available.
        /// </remarks>
        public static readonly InterfaceType<PEP.IBrasatecProjector> Projector = new InterfaceType<PEP.IBrasatecProjector>("BrasatecVisionProjector");
        
        /// <summary>
        /// Interface type for the BRASATEC Vision BackTracker services
        /// </summary>
        /// <remarks>
        /// This interface should be used on the BRASATEC host in order to inform clients that a back tracker interface is available.
        /// </remarks>
        public static readonly InterfaceType<PEP.IBrasatecBackTracker> BackTracker = new InterfaceType<PEP.IBrasatecBackTracker>("BrasatecVisionBackTracker");

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The name of the interface type</param>
        protected InterfaceTypeVision(string name) : base(name) { }
    }
}
