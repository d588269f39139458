// Stand-in for the phone's main thread: one queue of work that BeginInvokeOnMainThread, timers and
// the awaits of code running on it all post to.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Phone
{
    sealed class MainThread : SynchronizationContext
    {
        /// <summary>
        /// How long the queue waits for work posted from other threads while an async method
        /// started on the main thread has not finished.
        /// </summary>
        static readonly TimeSpan PendingWait = TimeSpan.FromSeconds(10);

        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread = Thread.CurrentThread;
        int _pendingOperations;

        public bool IsCurrent => Thread.CurrentThread == _thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>
        /// Async void methods report their start and end here.
        /// </summary>
        public override void OperationStarted()
        {
            Interlocked.Increment(ref _pendingOperations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _pendingOperations);
        }

        /// <summary>
        /// Runs the queued work, and what it queues in turn, until the queue is empty and no async
        /// method is waiting for work from another thread. An exception thrown by the work ends the
        /// run, as it ends the app on the phone.
        /// </summary>
        public void RunUntilIdle()
        {
            while (true)
            {
                while (_queue.TryTake(out Action work))
                {
                    work();
                }
                if (Volatile.Read(ref _pendingOperations) <= 0 || !_queue.TryTake(out Action next, PendingWait))
                {
                    return;
                }
                next();
            }
        }
    }
}
