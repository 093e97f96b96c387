/*
 * Wraps List<T> so that adding, inserting, removing and replacing items raise events carrying the
 * affected items and positions. Because the List<T> members are not virtual, these methods hide
 * rather than override them, so events fire only when the list is used through an EventList<T>
 * reference. A private flag suppresses events, which Redim uses while padding the list.
 */
using System;
using System.Collections.Generic;


namespace QUAVABEX.CustomControls
{
    public class EventList<T> : List<T>
    {
        public event EventHandler<EventArgsItemAdded<T>> ItemAdded;
        public event EventHandler<EventArgsItemsAdded<T>> ItemsAdded;
        public event EventHandler<EventArgsItemChanged<T,T>> ItemChanged;
        public event EventHandler<EventArgsItemRemoved<T>> ItemRemoved;
        public event EventHandler<EventArgsItemInserted<T>> ItemInserted;

        /// <summary>
        /// When false, the mutating methods still change the list but raise no event; only Redim
        /// switches it.
        /// </summary>
        bool useEvents = true;

        public EventList()
            : base()
        { }

        public T this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // The old value is read before overwriting so the ItemChanged event can report
                // both.
                T oldItem = base[index];
                base[index] = value;
                if (useEvents) OnItemChanged(this, new EventArgsItemChanged<T,T>(oldItem,value,index));
            }
        }

        public void CopyTo(int spezStartSource, int spezStartDestination, int spezCount, List<T> spezList)
        {
            // Copies at most spezCount items, stops at this list's end, overwrites the target,
            // then appends past its end; the target then ends with the last item copied.
            for (int tempCount = spezStartSource; tempCount < spezStartSource + spezCount; ++tempCount)
            {
                if (tempCount == this.Count) break;
                if (spezStartDestination < spezList.Count) spezList[spezStartDestination] = this[tempCount];
                else spezList.Add(this[tempCount]);
                // Example: this list [a,b,c], source start 1, destination start 0, count 5, target
                // [w,x,y,z]: b and c overwrite w and x, the loop breaks at index 3, and the
                // trimming afterwards leaves [b,c].
                spezStartDestination++;
            }
            while (spezList.Count > spezStartDestination) spezList.RemoveRange(spezList.Count - 1, 1);
        }

        public void Add(T spezItem)
        {
            base.Add(spezItem);
            if (useEvents) OnItemAdded(this, new EventArgsItemAdded<T>(spezItem));
        }

        public void AddRange(IEnumerable<T> spezItems)
        {
            // The number added is taken as the growth of Count, so the event reports it without
            // enumerating spezItems again; handlers receive the original sequence as Items.
            int tempCount = Count;
            base.AddRange(spezItems);
            int tempCount2 = Count;
            if (useEvents) OnItemsAdded(this, new EventArgsItemsAdded<T>(spezItems, tempCount2 - tempCount));
        }

        public bool Remove(T spezItem)
        {
            // The index must be found before removal; the event is raised even when the item was
            // absent, with Position -1, while Remove returns false.
            int tempIndex = base.IndexOf(spezItem);
            bool tempReturn = base.Remove(spezItem);
            if (useEvents) OnItemRemoved(this, new EventArgsItemRemoved<T>(tempIndex, spezItem));
            return tempReturn;
        }

        public void RemoveAt(int spezIndex)
        {
            T tempItem = this[spezIndex];
            base.RemoveAt(spezIndex);
            if (useEvents) OnItemRemoved(this, new EventArgsItemRemoved<T>(spezIndex, tempItem));
        }

        public void Insert(int spezIndex, T spezItem)
        {
            base.Insert(spezIndex, spezItem);
            if (useEvents) OnItemInserted(this, new EventArgsItemInserted<T>(spezIndex, spezItem));
        }

        /// <summary>
        /// Only grows the list to spezCount by appending spezPlaceholder, never shrinks it, and
        /// raises no events for the padding.
        /// </summary>
        public void Redim(int spezCount, T spezPlaceholder)
        {
            useEvents = false;
            while (Count < spezCount) Add(spezPlaceholder);
            useEvents = true;
        }

        protected virtual void OnItemAdded(object sender, EventArgsItemAdded<T> e)
        {
            if (ItemAdded != null) ItemAdded(sender, e);
        }

        protected virtual void OnItemsAdded(object sender, EventArgsItemsAdded<T> e)
        {
            if (ItemsAdded != null) ItemsAdded(sender, e);
        }

        protected virtual void OnItemRemoved(object sender, EventArgsItemRemoved<T> e)
        {
            if (ItemRemoved != null) ItemRemoved(sender, e);
        }

        protected virtual void OnItemInserted(object sender, EventArgsItemInserted<T> e)
        {
            if (ItemInserted != null) ItemInserted(sender, e);
        }

        protected virtual void OnItemChanged(object sender, EventArgsItemChanged<T,T> e)
        {
            if (ItemChanged != null) ItemChanged(sender, e);
        }
    }

}
