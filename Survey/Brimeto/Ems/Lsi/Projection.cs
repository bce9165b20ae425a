namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// A map projection: its type and its parameter values, in the order of the manager's
    /// GetParamDescsByType (angles in degrees, lengths in metres).
    /// </summary>
    public class Projection
    {
        public ProjectionTypes Type { get; set; }
        public object[] Parameters { get; set; }
    }
}
