// Brimeto.Brasatec.DriverProxy.Vision.Wrapper.Capture is named in using directives only: the capture
// proxies are in the Wrapper namespace itself.
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper.Capture
{
}
