namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// Names a kind of service information of an instrument.
    /// </summary>
    public class ServiceInfoType
    {
        private readonly string name;

        protected ServiceInfoType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
