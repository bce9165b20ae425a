namespace Services.Pcl.Interface
{
    /// <summary>
    /// Marks the contracts of the services.
    /// </summary>
    public interface IService
    {
    }
}
