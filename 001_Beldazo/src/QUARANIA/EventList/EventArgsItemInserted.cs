/*
 * Reports an element inserted into an EventList along with its index; the constructor takes the
 * position first.
 */
using System;

namespace QUARANIA.EventList
{
    public class EventArgsItemInserted<T> : EventArgs
    {
        public T Item { get; private set; }
        public int Position { get; private set; }

        public EventArgsItemInserted(int spezPosition, T spezItem)
        {
            Item = spezItem;
            Position = spezPosition;
        }
    }
}
