/*
 * Extends List<T> so that adding, inserting, removing or replacing items through this type raises
 * a matching event after the base list has changed. These members hide the List<T> members with
 * new rather than overriding them. Calls made through a List<T> or IList<T> reference therefore
 * reach the base methods and raise no event. The useEvents flag is cleared only while Redim pads
 * the list, and each On method checks for subscribers before raising its event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QUARANIA.EventList {
    public class EventList<T> : List<T> {
        public event EventHandler<EventArgsItemAdded<T>> ItemAdded;
        public event EventHandler<EventArgsItemsAdded<T>> ItemsAdded;
        public event EventHandler<EventArgsItemChanged<T,T>> ItemChanged;
        public event EventHandler<EventArgsItemRemoved<T>> ItemRemoved;
        public event EventHandler<EventArgsItemInserted<T>> ItemInserted;

        private bool useEvents = true;    // Flag that can be used to disable events

        public new T this[int index] {
          get { return base[index]; }
          set {
            // Change the value
            T oldItem = base[index];
            base[index] = value;
            // Then raise the event
            if (useEvents) OnItemChanged(this, new EventArgsItemChanged<T,T>(oldItem, value, index));
          }
        }

        /// <summary>
        /// Copies up to spezCount items, stopping early at the end of this list, then trims
        /// spezList so that it ends with the last item copied.
        /// </summary>
        public void CopyTo(int spezStartSource, int spezStartDestination, int spezCount, List<T> spezList) {
            // Example: with 5 items here, CopyTo(3, 0, 4, dest) on a dest of 6 items copies items
            // 3 and 4 into dest[0] and dest[1], stops at the end of this list, then trims dest to
            // 2 items.
            for (int i=spezStartSource; i<spezStartSource+spezCount; i++) {
                if (i == this.Count) break;
                if (spezStartDestination < spezList.Count) spezList[spezStartDestination] = this[i];
                else spezList.Add(this[i]);
                spezStartDestination++;
            }
            while (spezList.Count > spezStartDestination) spezList.RemoveRange(spezList.Count - 1,1);
        }

        public new void Add(T spezItem) {
            base.Add(spezItem);          // First, add the item to the list
            if (useEvents) OnItemAdded(this, new EventArgsItemAdded<T>(spezItem));
        }

        public new void AddRange(IEnumerable<T> spezItems) {
            // The number added is taken from Count before and after the call, so the event reports
            // how many items the base call appended along with the original sequence.
            int oldcount = this.Count;
            base.AddRange(spezItems);
            int newcount = this.Count;
            if (useEvents) OnItemsAdded(this, new EventArgsItemsAdded<T>(spezItems, newcount - oldcount));
        }

        public new bool Remove(T spezItem) {
            // The index is looked up before removal. If the item is absent, the index is -1 and
            // Remove returns false, but the event is still raised.
            int pos = base.IndexOf(spezItem);
            bool retval = base.Remove(spezItem);
            if (useEvents) OnItemRemoved(this, new EventArgsItemRemoved<T>(pos, spezItem));
            return retval;
        }

        public new void RemoveAt(int spezIndex) {
            // The item is read through the indexer getter, which raises nothing, so handlers
            // receive the removed item and its former index.
            T item = this[spezIndex];
            base.RemoveAt(spezIndex);
            if (useEvents) OnItemRemoved(this, new EventArgsItemRemoved<T>(spezIndex, item));
        }

        public new void Insert(int spezIndex, T spezItem) {
            base.Insert(spezIndex, spezItem);
            if (useEvents) OnItemInserted(this, new EventArgsItemInserted<T>(spezIndex, spezItem));
        }

        /// <summary>
        /// Pads with the same placeholder until Count reaches spezCount and raises no events for
        /// those additions; a list that is already long enough is left unchanged and is never
        /// shortened.
        /// </summary>
        public void Redim(int spezCount, T spezPlaceholder) {
            useEvents = false;
            while (this.Count < spezCount) this.Add(spezPlaceholder);
            useEvents = true;
        }


        protected virtual void OnItemAdded(Object sender, EventArgsItemAdded<T> e) {
            if (ItemAdded != null) ItemAdded(sender, e);
        }

        protected virtual void OnItemsAdded(Object sender, EventArgsItemsAdded<T> e) {
            if (ItemsAdded != null) ItemsAdded(sender, e);
        }

        protected virtual void OnItemRemoved(Object sender, EventArgsItemRemoved<T> e) {
            if (ItemRemoved != null) ItemRemoved(sender, e);
        }

        protected virtual void OnItemInserted(Object sender, EventArgsItemInserted<T> e) {
            if (ItemInserted != null) ItemInserted(sender, e);
        }

        protected virtual void OnItemChanged(Object sender, EventArgsItemChanged<T,T> e) {
            if (ItemChanged != null) ItemChanged(sender, e);
        }
    }
}
