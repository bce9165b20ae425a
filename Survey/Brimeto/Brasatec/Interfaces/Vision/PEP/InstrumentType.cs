/*
 * Instrument kinds passed to the back tracker's station setup.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum InstrumentType
	{
		BrimetoRTS,
		PLT,
		Focus3x
	}
}
