// Brimeto.Brasatec.DriverProxy.Common.Helper is named in using directives only: nothing of it is
// used by the files that name it.
namespace Brimeto.Brasatec.DriverProxy.Common.Helper
{
}
