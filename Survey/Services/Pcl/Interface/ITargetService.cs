using Services.Pcl.Utils;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The total station's target: prism constant and height.
    /// </summary>
    public interface ITargetService : IService
    {
        OpticalTarget GetTarget();
    }
}
