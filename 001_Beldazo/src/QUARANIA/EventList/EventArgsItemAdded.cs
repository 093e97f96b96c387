/*
 * Carries the single element an EventList reported as added, fixed at construction.
 */
using System;

namespace QUARANIA.EventList
{
    public class EventArgsItemAdded<T> : EventArgs
    {
        public T Item { get; private set; }

        public EventArgsItemAdded(T item)
        {
            Item = item;
        }
    }
}
