/*
 * Collects callbacks posted from any thread in a concurrent queue and runs them only when Update
 * is called, so they execute on the thread that calls Update. Update runs queued actions in FIFO
 * order, at most a fixed number per call, and stops early once the queue is empty.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Common
{
    public class OneThreadSynchronizationContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        private void Add(Action action)
        {
            this.queue.Enqueue(action);
        }

        public void Update()
        {
            uint iIndex = 0;
            // Capping each call at m_uiPerLoopCallCount (200) bounds one Update's work. For
            // example, with 450 actions queued, three calls drain the queue: 200, then 200, then
            // 50.
            while (iIndex < m_uiPerLoopCallCount)
            {
                if (!this.queue.TryDequeue(out Action a))
                {
                    return;
                }

                a.Invoke();
                iIndex++;
            }
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            this.Add(() =>
            {
                callback(state);
            });
        }


        private static uint m_uiPerLoopCallCount = 200;
    }
}
