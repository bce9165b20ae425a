/*
 * Copies an IAntenna's measure methods, name and type into a settable object whose equality and
 * hash depend only on Name and Type.
 */
using Brimeto.Ems.Lsi;

namespace Services.Pcl.Poco
{
    public class AntennaType
    {
        public AntennaType()
        {
        }

        public AntennaType(IAntenna antenna)
        {
            MeasureMethod = antenna.MeasureMethod;

            Name = antenna.Name;

            Type = antenna.Type;
        }

        public string[] MeasureMethod { get; set; }

        public string Name { get; set; }

        public int Type { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is AntennaType) || obj == null)
            {
                return false;
            }

            var type = obj as AntennaType;

            // MeasureMethod is not compared, so two antennas with the same Name and Type are equal
            // even when their methods differ.
            return type.Name == Name && type.Type == Type;
        }

        public override int GetHashCode()
        {
            // A null Name hashes as 0 before the XOR with Type, so objects that are equal always
            // get equal hashes.
            return (Name == null ? 0 : Name.GetHashCode()) ^ Type;
        }
    }
}
