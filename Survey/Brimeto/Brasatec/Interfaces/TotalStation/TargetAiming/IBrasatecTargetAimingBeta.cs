/*
 * Aiming parameters are created by type, filled in and passed to SetTargetAimingParameter;
 * GetTargetAimingParameter reads the current one back by type.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    using System.Collections.Generic;

    /// <summary>
    /// The parameters with which the instrument aims at its target.
    /// </summary>
    public interface IBrasatecTargetAimingBeta : IBrasatecInterface
    {
        IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

        bool IsSupported(TargetAimingParameterType type);

        ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

        void SetTargetAimingParameter(ITargetAimingParameter parameter);

        /// <summary>
        /// The argument is a parameter type, not a parameter object.
        /// </summary>
        ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);
    }
}
