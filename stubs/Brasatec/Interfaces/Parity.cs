// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Interfaces
{
    public enum Parity { None, Odd, Even }
}
