/*
 * Wraps a list of DataloggerValue records that the constructor creates empty and the Items
 * property hands out by reference for callers to fill.
 */
using System.Collections.Generic;

namespace Beldazo.Datalogger
{
    public class DataloggerValues
    {
        private List<DataloggerValue> items;

        public List<DataloggerValue> Items
        {
            get { return this.items; }
        }

        public DataloggerValues()
        {
            this.items = new List<DataloggerValue>();
        }

    }
}
