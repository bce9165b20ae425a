using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// Base for drivers that report the distance meter's carrier wave length and refractive index.
    /// </summary>
    public abstract class BrasatecPpmCorrectionParameterBase : IBrasatecPpmCorrectionParameter
    {
        public InterfaceType InterfaceType => InterfaceType.PpmCorrectionParameter;

        public abstract double CarrierWaveLength { get; }

        public abstract double RefractiveIndex { get; }
    }
}
