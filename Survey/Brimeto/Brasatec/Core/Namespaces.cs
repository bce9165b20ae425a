// Namespaces that files of the drivers name in a using directive only; nothing in them is used.
namespace Brimeto.Brasatec.Core
{
}

namespace Brimeto.Brasatec.Interfaces.Instrument
{
}

namespace Brimeto.Brasatec.Interfaces.TotalStation.Instruments
{
}

namespace Brimeto.Brasatec.Interfaces.TotalStation.Measurements
{
}
