using System.Collections.Generic;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// A stack that holds at most its capacity: pushing onto a full stack drops the oldest entry
    /// and returns it (so the caller can release it); otherwise Push returns default(T).
    /// </summary>
    public class MaxStack<T>
    {
        private readonly LinkedList<T> items = new LinkedList<T>();
        private readonly int capacity;

        public MaxStack(int capacity)
        {
            this.capacity = capacity;
        }

        public int Count => items.Count;

        public T Push(T item)
        {
            items.AddLast(item);
            if (items.Count <= capacity)
                return default(T);
            T dropped = items.First.Value;
            items.RemoveFirst();
            return dropped;
        }

        public T Pop()
        {
            if (items.Count == 0)
                throw new System.InvalidOperationException("The stack is empty.");
            T item = items.Last.Value;
            items.RemoveLast();
            return item;
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
