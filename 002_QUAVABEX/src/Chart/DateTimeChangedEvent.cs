/*
 * Declares a handler signature taking a sender and plain EventArgs.
 */
using System;

namespace Chart
{
    public delegate void DateTimeChangedEventHandler(object sender, EventArgs e);
}
