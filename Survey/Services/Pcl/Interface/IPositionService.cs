using Brimeto.Ems.Lsi;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The coordinate system the receiver's positions are given in.
    /// </summary>
    public interface IPositionService : IService
    {
        void SetSpatialReference(ICrs crs, bool isGrid);
    }
}
