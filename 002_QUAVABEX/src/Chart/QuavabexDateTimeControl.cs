/*
 * Joins a date picker and hour and minute spinners into one date-and-time editor: Value takes the
 * date from the picker and the hour and minute from the spinners, with seconds always zero. Each
 * child's change handler raises DateTimeChanged through FireDateTimeChangedEvent. The spinner
 * handlers carry a step past the valid range into the next hour or day. Their corrective writes
 * re-enter the handlers, so one user step can raise the event more than once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Chart
{
    public partial class QuavabexDateTimeControl
        : UserControl
    {
        private DateTimeChangedEventHandler doLevelChanged;

        /// <summary>
        /// Both accessors swap the delegate in a compare-and-swap loop. If another thread replaced
        /// it between the read and the swap, CompareExchange returns that newer delegate and the
        /// loop retries with it, so concurrent subscriptions are not lost.
        /// </summary>
        public event DateTimeChangedEventHandler DateTimeChanged
        {
            add
            {
                DateTimeChangedEventHandler hdlLevelChanged = this.doLevelChanged;
                DateTimeChangedEventHandler hdlLevelChangedOld;
                do
                {
                    hdlLevelChangedOld = hdlLevelChanged;
                    DateTimeChangedEventHandler hdlLevelChangedNew = (DateTimeChangedEventHandler)Delegate.Combine(hdlLevelChangedOld, value);
                    hdlLevelChanged = System.Threading.Interlocked.CompareExchange<DateTimeChangedEventHandler>(ref this.doLevelChanged, hdlLevelChangedNew,
                                                                                                                hdlLevelChangedOld);
                } while (hdlLevelChanged != hdlLevelChangedOld);
            }
            remove
            {
                DateTimeChangedEventHandler hdlLevelChanged = doLevelChanged;
                DateTimeChangedEventHandler hdlLevelChangedOld;
                do
                {
                    hdlLevelChangedOld = hdlLevelChanged;
                    DateTimeChangedEventHandler hdlLevelChangedNew = (DateTimeChangedEventHandler)Delegate.Remove(hdlLevelChangedOld, value);
                    hdlLevelChanged = System.Threading.Interlocked.CompareExchange<DateTimeChangedEventHandler>(ref this.doLevelChanged, hdlLevelChangedNew,
                                                                                                                hdlLevelChangedOld);
                } while (hdlLevelChanged != hdlLevelChangedOld);
            }
        }

        public string TextDate
        {
            get
            {
                return labelDate.Text;
            }
            set
            {
                labelDate.Text = value;
            }
        }

        public string TextHour
        {
            get
            {
                return labelHour.Text;
            }
            set
            {
                labelHour.Text = value;
            }
        }

        public string TextMinute
        {
            get
            {
                return labelMinute.Text;
            }
            set
            {
                labelMinute.Text = value;
            }
        }

        public QuavabexDateTimeControl()
        {
            InitializeComponent();
        }

        protected virtual void OnDateTimeChanged(EventArgs e)
        {
            FireDateTimeChangedEvent();
        }

        /// <summary>
        /// Sender is always this control and the arguments are a fresh EventArgs; with no handler
        /// attached nothing happens.
        /// </summary>
        private void FireDateTimeChangedEvent()
        {
            if (doLevelChanged != null)
                doLevelChanged(this, new EventArgs());
        }

        private void numericUpDownMinute_ValueChanged(object sender, EventArgs e)
        {
            // The designer lets the minute spinner run from -1 to 60 and the hour spinner from -1
            // to 24. That is one step past each real range, so a step or a typed value over the
            // edge lands here and is rolled over. For example, 23:59 on the 5th steps to 00:00 on
            // the 6th.
            if (numericUpDownMinute.Value == 60)
            {
                // Writing 0 re-enters this handler, which raises the event once for the in-between
                // state: 10:59 stepping up passes through 10:00 before the hour becomes 11.
                numericUpDownMinute.Value = 0;

                if (numericUpDownHour.Value + 1 == 24)
                {
                    // The hour is set to 0 directly rather than to 24, so the hour handler sees no
                    // overflow and the day is added only once.
                    numericUpDownHour.Value = 0;
                    dateTimePicker.Value = dateTimePicker.Value.AddDays(1);
                }
                else
                    ++numericUpDownHour.Value;
            }

            if (numericUpDownMinute.Value == -1)
            {
                numericUpDownMinute.Value = 59;

                // Mirror case: 00:00 stepping down gives 23:59 on the previous day.
                if (numericUpDownHour.Value - 1 == -1)
                {
                    numericUpDownHour.Value = 23;
                    dateTimePicker.Value = dateTimePicker.Value.AddDays(-1);
                }
                else
                    --numericUpDownHour.Value;
            }

            FireDateTimeChangedEvent();
        }

        private void numericUpDownHour_ValueChanged(object sender, EventArgs e)
        {
            // Hours alone roll the same way: 23 stepping up to 24 becomes 0 on the next day, and 0
            // stepping down to -1 becomes 23 on the previous day.
            if (numericUpDownHour.Value == 24)
            {
                numericUpDownHour.Value = 0;
                dateTimePicker.Value = dateTimePicker.Value.AddDays(1);
            }

            if (numericUpDownHour.Value == -1)
            {
                numericUpDownHour.Value = 23;
                dateTimePicker.Value = dateTimePicker.Value.AddDays(-1);
            }

            FireDateTimeChangedEvent();
        }

        public DateTime Value
        {
            get
            {
                // Any time of day held by the picker is ignored; Convert.ToInt32 turns the decimal
                // spinner values into whole numbers.
                return new DateTime(dateTimePicker.Value.Year, dateTimePicker.Value.Month, dateTimePicker.Value.Day, Convert.ToInt32(numericUpDownHour.Value), Convert.ToInt32(numericUpDownMinute.Value), 0);
            }

            set
            {
                // The picker gets midnight of the date. Hours 0 to 23 and minutes 0 to 59 lie
                // inside the spinner ranges, so no rollover fires. Each value that changes still
                // raises its own ValueChanged, so one set can raise DateTimeChanged up to three
                // times.
                dateTimePicker.Value = value.Date;
                numericUpDownHour.Value = value.Hour;
                numericUpDownMinute.Value = value.Minute;
            }
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            FireDateTimeChangedEvent();
        }
    }
}
