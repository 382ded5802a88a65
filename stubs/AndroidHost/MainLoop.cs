// Stand-in for the phone's main (UI) thread and its looper: one thread runs posted work in order;
// async continuations come back to it through its SynchronizationContext.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace AndroidHost
{
    static class Loop
    {
        public static MainLoop Current;
    }

    sealed class MainLoop : SynchronizationContext
    {
        // How long the loop waits for more work before it counts as idle (work started by a command on
        // other threads, such as Task.Run, usually posts back by then).
        const int QuietMs = 30;

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread = Thread.CurrentThread;

        public MainLoop()
        {
            Loop.Current = this;
        }

        public void Post(Action action) => queue.Add(action);

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == thread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the action, then the work it queued, until the loop is idle.</summary>
        public void Run(Action action)
        {
            RunOne(action);
            RunUntilIdle();
        }

        public void RunUntilIdle()
        {
            while (queue.TryTake(out var action, QuietMs))
                RunOne(action);
        }

        /// <summary>Lets ms milliseconds of real time pass, running work and timers as they come due.</summary>
        public void RunFor(int ms)
        {
            var clock = Stopwatch.StartNew();
            long left;
            while ((left = ms - clock.ElapsedMilliseconds) > 0)
            {
                if (queue.TryTake(out var action, (int)left))
                    RunOne(action);
            }
        }

        static void RunOne(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // The app would crash here on a phone; the device says so and goes on.
                Console.WriteLine("crash: " + e.GetType().Name + ": " + e.Message);
                Console.Error.WriteLine(e);
            }
        }
    }
}
