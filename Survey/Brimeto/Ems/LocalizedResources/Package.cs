/*
 * Declares a static class whose single method has an empty body.
 */
namespace Brimeto.Ems.LocalizedResources
{
    public static class Package
    {
        public static void ReferThis()
        {
        }
    }
}
