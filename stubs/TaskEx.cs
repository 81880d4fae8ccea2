// Stand-in for TaskEx of Microsoft.Bcl.Async, which no registry serves: hands on to Task.Run and Task.Delay.
using System;

namespace System.Threading.Tasks
{
    /// <summary>
    /// Unlike the library's TaskEx, this stub has no WhenAll, WhenAny, FromResult or Yield.
    /// </summary>
    public static class TaskEx
    {
        public static Task Run(Action action) => Task.Run(action);
        public static Task<TResult> Run<TResult>(Func<TResult> function) => Task.Run(function);
        public static Task Run(Func<Task> function) => Task.Run(function);
        public static Task<TResult> Run<TResult>(Func<Task<TResult>> function) => Task.Run(function);
        public static Task Run(Func<Task> function, CancellationToken cancellationToken) => Task.Run(function, cancellationToken);
        public static Task<TResult> Run<TResult>(Func<Task<TResult>> function, CancellationToken cancellationToken) => Task.Run(function, cancellationToken);
        public static Task Delay(int millisecondsDelay) => Task.Delay(millisecondsDelay);
    }
}
