using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Base for drivers that can report and change the instrument face; subclasses supply the three
    /// blocking calls and the wrappers come for free.
    /// </summary>
    public abstract class BrasatecFaceBase : IBrasatecFace
    {
        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        public abstract InstrumentFace GetFace();

        public abstract void ChangeFace();

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
        {
            // ChangeFace runs through AsyncHelper, and EndChangeFace must still be called to
            // observe completion of the face change.
            return AsyncHelper.BeginMethod(ChangeFace, callback, state);
        }

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback)
        {
            return BeginChangeFace(callback, null);
        }

        public virtual void EndChangeFace(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Face;

        /// <inheritdoc />
        public virtual bool IsSupported(InstrumentFace face)
        {
            // This re-enumerates ListSupportedInstrumentFaces on every call, so an implementation
            // that queries the instrument pays that cost on each check; an empty list makes every
            // face unsupported.
            return ListSupportedInstrumentFaces().Contains(face);
        }

        /// <summary>
        /// Starts the asynchronous GetFace operation. Must be paired with a call to <see cref="EndGetFace(IAsyncResult)"/>.
        /// </summary>
        /// <param name="callback">
        /// The callback that is called when the GetFace operation completes
        /// </param>
        /// <param name="state">
        /// A user-state object that can be passed to <see cref="EndGetFace(IAsyncResult)"/>
        /// </param>
        /// <returns>
        /// This operation will complete with the result of the operation.
        /// </returns>
        public virtual IAsyncResult BeginGetFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetFace, callback, state);
        }

        /// <summary>
        /// The overload without a state object passes null, so EndGetFace callers get no user state
        /// back.
        /// </summary>
        public virtual IAsyncResult BeginGetFace(AsyncCallback callback)
        {
            return BeginGetFace(callback, null);
        }

        /// <summary>
        /// Ends a pending asynchronous GetFace operation
        /// </summary>
        /// <param name="asyncResult">
        /// When invoked, contains the value of the operation.
        /// </param> 
        public virtual InstrumentFace EndGetFace(IAsyncResult asyncResult)
        {
            // The result is read back as InstrumentFace, so the asyncResult must come from
            // BeginGetFace and not from another Begin method.
            return AsyncHelper.EndMethod<InstrumentFace>(asyncResult);
        }
    }
}
