// Stand-in for Mono.Android's Android.OS members that the app calls, and the main (UI) thread's
// message loop: every action posted to the main thread runs here, one at a time, in order.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle
    {
    }

    /// <summary>
    /// The main thread's loop. It is also the main thread's SynchronizationContext, so awaits
    /// resume on the main thread as on Android, and it counts the async void handlers still
    /// running (the app's own pauses) so the device can tell when the app is idle.
    /// </summary>
    public sealed class Looper : SynchronizationContext
    {
        public static readonly Looper MainLooper = new Looper();

        readonly Queue<Action> _queue = new Queue<Action>();
        int _pendingOperations;

        Looper()
        {
        }

        public Thread Thread { get; private set; }

        /// <summary>Async void handlers started on the main thread and not finished yet.</summary>
        public int PendingOperations => Volatile.Read(ref _pendingOperations);

        /// <summary>Run when nothing is queued; returns true while it has more to do (animations).</summary>
        public Func<bool> Idle { get; set; }

        /// <summary>Makes the calling thread the main thread.</summary>
        public void Prepare()
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
        }

        public void Post(Action action)
        {
            lock (_queue)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_queue);
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _pendingOperations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _pendingOperations);
        }

        /// <summary>
        /// Runs what is queued, then the idle work; waits up to waitMilliseconds when there is
        /// nothing to do. Returns true if anything ran.
        /// </summary>
        public bool RunOnce(int waitMilliseconds)
        {
            Action action = null;
            lock (_queue)
            {
                if (_queue.Count > 0)
                    action = _queue.Dequeue();
            }
            if (action != null)
            {
                action();
                return true;
            }
            if (Idle != null && Idle())
                return true;
            lock (_queue)
            {
                if (_queue.Count == 0)
                    Monitor.Wait(_queue, waitMilliseconds);
            }
            return false;
        }
    }
}
