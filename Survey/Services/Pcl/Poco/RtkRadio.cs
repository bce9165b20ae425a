/*
 * Holds both radio setups of an RTK configuration: internal and external.
 */
namespace Services.Pcl.Poco
{
    public class RtkRadio
    {
        public InternalRadio InternalRadio { get; set; }

        public ExternalRadio ExternalRadio { get; set; }
    }
}
