namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// One parameter of a projection type: its name and the value it takes when none is given.
    /// </summary>
    public class ProjParamDesc
    {
        public string Name { get; set; }
        public object DefaultValue { get; set; }
    }
}
