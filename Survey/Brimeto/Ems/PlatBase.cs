using System.Composition;
using Newtonsoft.Json;

namespace Brimeto.Ems
{
    /// <summary>
    /// The service locator for code that is not composed itself: the program's start sets
    /// Container to its MEF container, and parts are then looked up by type and contract name.
    /// </summary>
    public static class PlatBase
    {
        public static CompositionContext Container { get; set; }

        public static T GetDenpendency<T>(string contractName = null)
        {
            return contractName == null ? Container.GetExport<T>() : Container.GetExport<T>(contractName);
        }

        public static T GetManager<T>()
        {
            return GetDenpendency<T>();
        }

        /// <summary>
        /// JSON text for stored values, through Json.NET.
        /// </summary>
        public static class JsonNetSerializer
        {
            public static string Serialize(object value)
            {
                return JsonConvert.SerializeObject(value);
            }

            public static T Deserialize<T>(string json)
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
        }
    }
}
