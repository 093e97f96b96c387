/*
 * Holds two lists that the constructor creates empty and the properties hand out by reference, so
 * callers fill and edit them in place: grouped DataloggerValues and DataloggerTableEntry records.
 */
using System.Collections.Generic;

namespace Beldazo.Datalogger
{
    public class DataloggerSeries
    {
        private List<DataloggerValues> items;
        private List<DataloggerTableEntry> tableEntries;

        public List<DataloggerValues> Items
        {
            get { return this.items; }
        }

        public List<DataloggerTableEntry> TableEntries
        {
            get { return this.tableEntries; }
        }

        public DataloggerSeries()
        {
            this.items = new List<DataloggerValues>();
            this.tableEntries = new List<DataloggerTableEntry>();
        }
    }
}
