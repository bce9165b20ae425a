/*
 * Gives correction-value drivers asynchronous Begin/End wrappers around one abstract generic
 * GetError, so a subclass only implements the synchronous read. BeginGetError hands GetError for
 * the requested error type to AsyncHelper.BeginMethod. EndGetError reads the result back through
 * AsyncHelper.EndMethod as the type argument it is given, so that type should match the one given
 * to BeginGetError.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecCorrectionValuesBase : IBrasatecCorrectionValues
    {
        public InterfaceType InterfaceType => InterfaceTypeTotalStation.CorrectionValues;

        public abstract TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, object state)
            where TInstrumentError : IInstrumentError
        {
            return AsyncHelper.BeginMethod(GetError<TInstrumentError>, callback, state);
        }

        /// <summary>
        /// Forwards with a null state and the same type argument.
        /// </summary>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback)
            where TInstrumentError : IInstrumentError
        {
            return BeginGetError<TInstrumentError>(callback, null);
        }

        public virtual TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult)
            where TInstrumentError : IInstrumentError
        {
            return AsyncHelper.EndMethod<TInstrumentError>(asyncResult);
        }
    }
}
