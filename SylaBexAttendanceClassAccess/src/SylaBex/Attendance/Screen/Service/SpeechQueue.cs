/*
 * Holds one process-wide first-in, first-out queue of strings: Push adds at the tail and Pop
 * removes from the head, each under a lock on the instance, and IsAvailable reports whether any
 * item is waiting.
 */
namespace SylaBex.Attendance.Screen.Service
{
    public class SpeechQueue
    {
        private static object obj = new object();
        private static SpeechQueue instance = null;

        System.Collections.Generic.Queue<string> childQueue = new System.Collections.Generic.Queue<string>();

        private SpeechQueue() { }

        public static SpeechQueue Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        // The second null check inside the lock stops two threads that both saw
                        // null from each creating an instance.
                        if (instance == null)
                        {
                            instance = new SpeechQueue();
                        }
                    }
                }

                return instance;
            }
        }

        public void Push(string child)
        {
            lock (this)
            {
                childQueue.Enqueue(child);
            }
        }

        public string Pop()
        {
            string name  = null;
            lock (this)
            {
                // Queue.Dequeue throws InvalidOperationException when the queue is empty, so Pop
                // on an empty queue throws.
                name = childQueue.Dequeue();
            }
            return name;
        }

        public bool IsAvailable
        {
            get
            {
                return childQueue.Count > 0;
            }
        }
 }
}
