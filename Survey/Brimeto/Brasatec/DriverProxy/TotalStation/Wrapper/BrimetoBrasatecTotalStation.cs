/*
 * Declares an empty public class that has no members, state or behaviour.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
public class BrimetoBrasatecTotalStation {
}
}
