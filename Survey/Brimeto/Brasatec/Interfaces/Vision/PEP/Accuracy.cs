/*
 * Accuracy grade, accurate, informative or invalid, with Accurate as 0.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.PEP
{
	public enum Accuracy
	{
		Accurate,
		Informative,
		Invalid
	}
}
