/*
 * Declares the delegate type for handlers of a date/time-changed notification.
 */
using System;
using System.Windows.Forms;

namespace Chart
{
	public delegate void DateTimeChangedEventHandler(object sender, System.EventArgs e);


}
