// Stand-in for Silverlight's dispatcher: Application.Run runs what it queues.
using System.Collections.Generic;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal Queue<Action> Queue { get; } = new Queue<Action>();

        /// <summary>
        /// Queues the action; it runs after the code that queued it has returned.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}
