using System;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// The Begin/End (APM) pattern over a blocking method: Begin runs the method on the thread
    /// pool and returns at once; End waits for it, rethrows its exception and returns its result.
    /// </summary>
    public static class AsyncHelper
    {
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            return Begin<object>(() => { method(); return null; }, callback, state);
        }

        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            return Begin<object>(() => { method(argument); return null; }, callback, state);
        }

        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            return Begin(method, callback, state);
        }

        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T argument, AsyncCallback callback, object state)
        {
            return Begin(() => method(argument), callback, state);
        }

        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }

        private static IAsyncResult Begin<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            // The task carries the caller's state as its AsyncState; the callback runs once the
            // result or the exception is set, so End never blocks inside it.
            var completion = new TaskCompletionSource<TResult>(state);
            Task.Run(() =>
            {
                try
                {
                    completion.SetResult(method());
                }
                catch (Exception exception)
                {
                    completion.SetException(exception);
                }
                if (callback != null)
                    callback(completion.Task);
            });
            return completion.Task;
        }
    }
}
