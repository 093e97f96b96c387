/*
 * Describes a replaced EventList element: the old item, the new item (possibly of another type)
 * and their position, all set once in the constructor.
 */
using System;

namespace QUARANIA.EventList
{
    public class EventArgsItemChanged<T, U> : EventArgs
    {
        public T OldItem { get; private set; }
        public U NewItem { get; private set; }
        public int Position { get; private set; }

        public EventArgsItemChanged(T spezOldItem, U spezNewItem, int spezPosition)
        {
            OldItem = spezOldItem;
            NewItem = spezNewItem;
            Position = spezPosition;
        }
    }
}
