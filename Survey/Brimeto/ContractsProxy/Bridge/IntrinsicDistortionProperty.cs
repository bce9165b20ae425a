/*
 * Adapts an IIntrinsicDistortionImagePropertyProxy for managed callers: each getter forwards
 * straight to the proxy, so every read goes to the native object and nothing is cached between
 * reads.
 */
using Brimeto.ContractsProxy.Wrapper;
using LensType = Brimeto.Vce.Geometry.OpticLens.LensType;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// The camera lens's model and distortion coefficients. The values are read from the native object each time.
    /// </summary>
    public class IntrinsicDistortionProperty
    {
        /// <summary>
        /// Held for the object's whole lifetime; this class never disposes it, so whoever created
        /// the proxy keeps ownership of it.
        /// </summary>
        private readonly IIntrinsicDistortionImagePropertyProxy proxy;

        public IntrinsicDistortionProperty(IIntrinsicDistortionImagePropertyProxy proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// Typed as the Brimeto.Vce.Geometry.OpticLens lens model through the alias above.
        /// </summary>
        public LensType Lens
        {
            get { return proxy.getLens(); }
        }

        public double AngularMagnification
        {
            get { return proxy.getAngularMagnification(); }
        }

        /// <summary>
        /// Each symmetric coefficient is its own native read, so fetching all four costs four
        /// calls.
        /// </summary>
        public double Symmetric2
        {
            get { return proxy.getSymmetric2(); }
        }

        public double Symmetric4
        {
            get { return proxy.getSymmetric4(); }
        }

        public double Symmetric6
        {
            get { return proxy.getSymmetric6(); }
        }

        public double Symmetric8
        {
            get { return proxy.getSymmetric8(); }
        }

        public double AsymmetricRow
        {
            get { return proxy.getAsymmetricRow(); }
        }

        public double AsymmetricCol
        {
            get { return proxy.getAsymmetricCol(); }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
