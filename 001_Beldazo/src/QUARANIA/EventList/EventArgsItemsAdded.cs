/*
 * Reports several elements added at once. LowLevelCommand adds Count to its length byte while
 * inserting Items, so the two must agree.
 */
using System;
using System.Collections.Generic;

namespace QUARANIA.EventList
{
    public class EventArgsItemsAdded<T> : EventArgs
    {
        public IEnumerable<T> Items { get; private set; }
        public int Count { get; private set; }
        public EventArgsItemsAdded(IEnumerable<T> spezItemList, int spezCount)
        {
            Count = spezCount;
            Items = spezItemList;
        }
    }
}
