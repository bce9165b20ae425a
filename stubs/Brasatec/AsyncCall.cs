// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the Begin/End pairs of the SDK's
// interfaces run their work on a task, which is the IAsyncResult handed back.
using System;
using System.Threading.Tasks;

namespace Brimeto.Brasatec
{
    internal static class AsyncCall
    {
        public static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            var task = new Task<T>(_ => work(), state);
            if (callback != null)
                task.ContinueWith(t => callback(t));
            task.Start();
            return task;
        }

        public static IAsyncResult Begin(Action work, AsyncCallback callback, object state)
        {
            return Begin(() => { work(); return true; }, callback, state);
        }

        public static T End<T>(IAsyncResult result)
        {
            return ((Task<T>)result).GetAwaiter().GetResult();
        }

        public static void End(IAsyncResult result)
        {
            ((Task)result).GetAwaiter().GetResult();
        }
    }
}
