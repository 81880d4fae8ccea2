/*
 * Runs a function on a dispatcher's thread and hands back a task for its result. A pool thread
 * queues the call, blocks until it finishes, then returns the result or rethrows its exception.
 */
using System.Threading;
using System.Threading.Tasks;

namespace System.Windows.Threading
{
    public static class DispatcherExtensions
    {
        //## http://stackoverflow.com/questions/9732042/best-pattern-for-cross-thread-dispatcher-calls-with-return-values-using-tasks

        public static Task<T> InvokeAsync<T>(
            this Dispatcher dispatcher, Func<T> action)
        {
            return TaskEx.Run(() =>
            {
                var result = default(T);
                Exception exception = null;
                var @event = new AutoResetEvent(false);
                // BeginInvoke only queues the delegate, so the wait below is what makes the result
                // available.
                dispatcher.BeginInvoke((Action) (() =>
                {
                    try
                    {
                        result = action();
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        // Signalling in finally stops the waiting thread from blocking forever
                        // when the action throws.
                        @event.Set();
                    }
                }));

                @event.WaitOne();
                // Rethrowing here faults the returned task with the action's exception.
                if (exception != null)
                    throw exception;

                return result;
            });
        }
    }
}
