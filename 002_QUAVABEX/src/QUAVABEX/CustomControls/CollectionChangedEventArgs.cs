/*
 * Defines immutable event-argument classes for list changes: one item added, several added, one
 * removed, one inserted and one replaced. Each class only stores the values handed to its
 * constructor and exposes them through properties with private setters; EventList in this document
 * creates them when it raises its events.
 */
using System;
using System.Collections.Generic;

namespace QUAVABEX.CustomControls
{
    public class EventArgsItemAdded<T>: EventArgs
    {
        T item;

        public T Item
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
        public EventArgsItemAdded(T item)
        {
            this.Item = item;
        }
    }

    /// <summary>
    /// Count is passed in separately instead of being computed from Items, so it holds whatever the
    /// caller measured; EventList passes the growth of its own Count.
    /// </summary>
    public class EventArgsItemsAdded<T> : EventArgs
    {
        #region Fields
        private IEnumerable<T> items;
        private int count;
        #endregion

        #region Properties
        public IEnumerable<T> Items
        {
            get { return items; }
            private set { items = value; }
        }

        public int Count
        {
            get { return count; }
            private set { count = value; }
        }
        #endregion

        #region Constructors
        public EventArgsItemsAdded(IEnumerable<T> spezItemList, int spezCount)
        {
            this.Count = spezCount;
            this.Items = spezItemList;
        }
        #endregion
    }
    /// <summary>
    /// Position is the index the item had before removal; EventList.Remove passes the IndexOf
    /// result taken beforehand, which is -1 when the item was not in the list.
    /// </summary>
    public class EventArgsItemRemoved<T> : EventArgs
    {
        #region Fields
        private T item;
        private int position;
        #endregion

        #region Properties
        public T Item
        {
            get { return item; }
            private set { item = value; }
        }

        public int Position
        {
            get { return position; }
            private set { position = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Position comes first here and in the inserted-item constructor, but last in the
        /// changed-item constructor.
        /// </summary>
        public EventArgsItemRemoved(int spezPosition, T item)
        {
            this.Item = item;
            this.Position = spezPosition;
        }
        #endregion
    }
    public class EventArgsItemInserted<T> : EventArgs
    {
        T item;
        int position;

        public T Item
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }

        public int Position
        {
            get
            {
                return position;
            }
            private set
            {
                position = value;
            }
        }

        public EventArgsItemInserted(int spezPosition, T spezItem)
        {
            this.Item = spezItem;
            this.Position = spezPosition;
        }
    }
    /// <summary>
    /// Separate type parameters allow old and new values of different types; EventList uses the
    /// same type for both, plus the index of the replaced slot.
    /// </summary>
    public class EventArgsItemChanged<T,U>:EventArgs
    {
        T oldItem;
        U newItem;
        int position;

        public T OldItem
        {
            get
            {
                return oldItem;
            }
            private set
            {
                oldItem = value;
            }
        }

        public U NewItem
        {
            get
            {
                return newItem;
            }
            private set
            {
                newItem = value;
            }
        }

        public int Position
        {
            get
            {
                return position;
            }
            private set
            {
                position = value;
            }
        }


        public EventArgsItemChanged(T spezOldItem, U spezNewItem, int spezPosition)
        {
            this.OldItem = spezOldItem;
            this.NewItem = spezNewItem;
            this.Position = spezPosition;
        }
    }
}
