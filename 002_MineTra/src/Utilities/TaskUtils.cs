using System.Threading.Tasks;

namespace MineTra.Utilities {
    /// <summary>
    /// Provides utility methods to deal with <see cref="System.Threading.Tasks.Task"/>s.
    /// </summary>
    public static class TaskUtils {

        /// <summary>
        /// Delays execution.
        /// </summary>
        /// <param name="milliseconds">The millisecond to delay.</param>
        public static Task Delay(int milliseconds) {
            // This Timer constructor does not start the timer, so timer is already assigned when
            // Change starts it. A period of -1 makes it fire once.
            var tcs = new TaskCompletionSource<object>();
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ => { timer.Dispose(); tcs.SetResult(null); });
            timer.Change(milliseconds, -1);
            return tcs.Task;
        }
    }
}
