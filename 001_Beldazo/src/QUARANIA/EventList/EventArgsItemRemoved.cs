/*
 * Reports an element removed from an EventList and the index it held; the constructor takes the
 * position first.
 */
using System;

namespace QUARANIA.EventList
{
    public class EventArgsItemRemoved<T> : EventArgs
    {
        public T Item { get; private set; }
        public int Position { get; private set; }

        public EventArgsItemRemoved(int spezPosition, T item)
        {
            Item = item;
            Position = spezPosition;
        }
    }
}
