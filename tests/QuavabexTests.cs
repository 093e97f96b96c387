/*
 * Tests for custom WinForms controls and a list type that raises events. Each control is placed on
 * a visible form first, so its window handles exist and it has been laid out. The tests then act
 * on it as a user would: raw left-button and key-down window messages, button clicks, or
 * non-public methods called by reflection. Inner child controls are found by name, and the tests
 * check states, label colors, painted pixels and raised events. Each test disposes the host form
 * through FindForm. The last test runs without a form and traces one EventList through adds,
 * inserts, changes, removals, resizing and a partial copy.
 */
extern alias quavabex;
using QUAVABEX.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using QuavabexDateTimeControl = quavabex::Chart.QuavabexDateTimeControl;

namespace Beldazo.Tests
{
    public class QuavabexTests
    {
        /// <summary>
        /// Each call builds a new 400 by 400 form. Application.DoEvents processes the messages
        /// already queued when the form is shown, so the control is in a usable state before the
        /// test acts on it.
        /// </summary>
        private static T Shown<T>(T spezControl) where T : Control
        {
            Application.EnableVisualStyles();
            Form host = new Form { ClientSize = new Size(400, 400) };
            host.Controls.Add(spezControl);
            host.Show();
            Application.DoEvents();
            return spezControl;
        }

        /// <summary>
        /// A left click as the window system delivers it: button down and up at one point.
        /// </summary>
        private static void Click(Control spezControl, int spezX, int spezY)
        {
            // Packs the client point into lParam with y in the high 16 bits and x in the low bits;
            // (6, 10) becomes 0x000A0006. 0x0201 and 0x0202 are the Win32 left-button down and up
            // messages, and wParam 1 marks the left button as held during the down message.
            IntPtr point = (IntPtr)((spezY << 16) | spezX);
            WindowMessage.Send(spezControl, 0x0201, (IntPtr)1, point);
            WindowMessage.Send(spezControl, 0x0202, IntPtr.Zero, point);
        }

        private static T Inner<T>(Control spezControl, string spezName) where T : Control
        {
            // Searches all nested children; Single throws when no control or more than one control
            // has the name, so a renamed inner control fails the test here.
            return (T)spezControl.Controls.Find(spezName, true).Single();
        }

        [Fact]
        public void ListViewTogglesARowOnlyByItsBox()
        {
            QUAVABEX.CustomControls.QuavabexListView listView = Shown(new QUAVABEX.CustomControls.QuavabexListView { Size = new Size(300, 200) });
            ListBoxItem item = new ListBoxItem(false, "Block 1", "Start", Color.DarkGreen);
            item.ColoredTextlist.Add(new ColoredText("End", Color.DarkRed));
            listView.Items.Add(item);
            ListBox list = Inner<ListBox>(listView, "listBoxBase");
            // The row holding the two colored texts must be taller than two lines of the list's
            // font.
            Assert.True(list.GetItemHeight(0) > list.Font.Height * 2);

            // x 6 hits the check box at the row's left edge and toggles it on; x 60 lands on the
            // text and must leave the state as it is; a second hit on the box clears it.
            Click(list, 6, 10);
            Assert.True(item.IsChecked);
            Click(list, 60, 10);
            Assert.True(item.IsChecked);
            Click(list, 6, 10);
            Assert.False(item.IsChecked);
            listView.FindForm().Dispose();
        }

        [Fact]
        public void CheckedListBoxChecksAllNoneAndInverts()
        {
            // With "|" as delimiter, each string's first part is the item text and the remaining
            // parts become its detail lines. Checked items are added after the unchecked ones, so
            // the states read false, false, true.
            QuavabexMultilineCheckedListBox listBox = Shown(new QuavabexMultilineCheckedListBox { Delimiter = "|" });
            listBox.AddUnSelectedRange(new[] { "Module 1|SN 1|0 ... 16 bar", "Module 2" });
            listBox.AddSelectedRange(new[] { "Module 3|SN 3" });
            Assert.Equal(new[] { false, false, true }, listBox.ItemStates);
            Assert.Equal(new[] { "SN 1", "0 ... 16 bar" }, ((CheckedListBoxItem)listBox.Items[0]).DetailedData.Select(line => line.Text));

            // Invert flips each item, then Check All and Uncheck All set every item regardless of
            // its current state.
            listBox.btnInvertChecked.PerformClick();
            Assert.Equal(new[] { true, true, false }, listBox.ItemStates);
            listBox.btnCheckAll.PerformClick();
            Assert.Equal(new[] { true, true, true }, listBox.ItemStates);
            listBox.btnUnCheckAll.PerformClick();
            Assert.Equal(new[] { false, false, false }, listBox.ItemStates);

            // Setting the key must also put an image under that key into the button's image list.
            listBox.SelectAllImageKey = "check-all.png";
            Assert.True(listBox.btnCheckAll.ImageList.Images.ContainsKey("check-all.png"));
            listBox.FindForm().Dispose();
        }

        [Fact]
        public void CheckedListBoxReportsTheClickedItem()
        {
            QuavabexMultilineCheckedListBox listBox = Shown(new QuavabexMultilineCheckedListBox());
            listBox.AddUnSelectedRange(new[] { "Module 1", "Module 2" });
            ListBox list = Inner<ListBox>(listBox, "listBoxView");
            List<CheckedItemChagedEventArgs> changes = new List<CheckedItemChagedEventArgs>();
            listBox.ItemCheckedChanged += (sender, e) => changes.Add(e);

            // Selecting and repainting the second row before the click; the click lands 8 pixels
            // into that row at half its height.
            Rectangle second = list.GetItemRectangle(1);
            list.SelectedIndex = 1;
            list.Refresh();
            Click(list, second.X + 8, second.Y + second.Height / 2);

            Assert.Equal(1, changes.Single().Index);
            Assert.Same(listBox.Items[1], changes.Single().Item);
            Assert.Equal(new[] { false, true }, listBox.ItemStates);

            // Space toggles the selected item; Up moves the highlight to the item above
            WindowMessage.Send(list, 0x0100, (IntPtr)Keys.Space, IntPtr.Zero);
            Assert.Equal(new[] { false, false }, listBox.ItemStates);
            WindowMessage.Send(list, 0x0100, (IntPtr)Keys.Up, IntPtr.Zero);
            Assert.Equal(new[] { DrawItemState.Selected, DrawItemState.None }, listBox.Items.Cast<CheckedListBoxItem>().Select(item => item.State).ToArray());
            listBox.FindForm().Dispose();
        }

        [Fact]
        public void LabeledProgressBarShowsItsValueByFormatAndLimits()
        {
            // Value 350 with Factor 100 shows 3.5, compared through ToString so the current
            // culture's decimal separator matches. 350 lies between the limits 200 and 500 and
            // gives Firebrick; 100 lies below the first limit and gives Crimson; 5000 is clamped
            // to Maximum 1000, above both limits, and gives the normal text color.
            QuavabexLabeledProgressBar bar = Shown(new QuavabexLabeledProgressBar { Size = new Size(300, 20), Maximum = 1000, FirstLimit = 200, SecondLimit = 500, Factor = 100, FormatString = "F1" });
            Label label = Inner<Label>(bar, "labelBatteryState");

            bar.Value = 350;
            Assert.Equal(3.5.ToString("F1"), label.Text);
            Assert.Equal(Color.Firebrick, label.ForeColor);
            bar.Value = 100;
            Assert.Equal(Color.Crimson, label.ForeColor);
            bar.Value = 5000;
            Assert.Equal(1000, bar.Value);
            Assert.Equal(Color.FromKnownColor(KnownColor.ControlText), label.ForeColor);
            bar.FindForm().Dispose();
        }

        /// <summary>
        /// The text below the first limit is struck through in crimson.
        /// </summary>
        [Theory]
        [InlineData(10, true)]
        [InlineData(60, false)]
        public void SolidProgressBarMarksValuesBelowItsFirstLimit(int value, bool crimson)
        {
            // Value 10 is below FirstLimit 20, so some pixel must be exactly Crimson; at 60 no
            // pixel may be.
            QuavabexSolidProgressBar bar = Shown(new QuavabexSolidProgressBar { Size = new Size(200, 30), FirstLimit = 20, SecondLimit = 50, FormatString = "{0:F0} %", Value = value });
            using (Bitmap image = new Bitmap(bar.Width, bar.Height))
            {
                bar.DrawToBitmap(image, new Rectangle(Point.Empty, bar.Size));
                bool found = Enumerable.Range(0, image.Width).Any(x => Enumerable.Range(0, image.Height).Any(y => image.GetPixel(x, y).ToArgb() == Color.Crimson.ToArgb()));
                Assert.Equal(crimson, found);
            }

            // Only the right half is repainted, as when a window over it moves away: the bar
            // still ends where its value puts it.
            using (Bitmap image = new Bitmap(bar.Width, bar.Height))
            using (Graphics graphics = Graphics.FromImage(image))
            {
                // OnPaint is protected, so it is called by reflection on a fresh bitmap with a
                // clip rectangle covering only x 100 to 200.
                typeof(QuavabexSolidProgressBar).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new PaintEventArgs(graphics, new Rectangle(100, 0, 100, 30)) });
                // Integer math: for value 60 the end is 2 + 120 - 4 = 118, so the pixel at x 116
                // must match the fill at x 4; for value 10 the end is 18.
                int end = 2 + 200 * value / 100 - 4;
                Assert.Equal(image.GetPixel(4, 4), image.GetPixel(end - 2, 4));
            }
            bar.FindForm().Dispose();
        }

        [Theory]
        [InlineData(10, 59, "up", 11, 0, 0)]
        [InlineData(23, 59, "up", 0, 0, 1)]
        [InlineData(0, 0, "down", 23, 59, -1)]
        [InlineData(10, 30, "60", 11, 0, 0)]
        public void DateTimeSpinnersCarryIntoHourAndDate(int hour, int minute, string step, int newHour, int newMinute, int days)
        {
            // Cases: 10:59 up becomes 11:00 on the same day, 23:59 up becomes 00:00 on the next
            // day, 00:00 down becomes 23:59 on the day before, and a typed 60 at 10:30 becomes
            // 11:00.
            DateTime start = new DateTime(2026, 12, 14, hour, minute, 0);
            QuavabexDateTimeControl control = Shown(new QuavabexDateTimeControl { Value = start });
            int changes = 0;
            control.DateTimeChanged += delegate { changes++; };
            NumericUpDown minutes = Inner<NumericUpDown>(control, "numericUpDownMinute");
            if (step == "up")
                minutes.UpButton();
            else if (step == "down")
                minutes.DownButton();
            else
            {
                // Typed, then taken as the user leaves the box
                minutes.Text = step;
                // ValidateEditText is not public, so reflection commits the typed text.
                typeof(NumericUpDown).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(minutes, null);
            }

            Assert.Equal(start.Date.AddDays(days).AddHours(newHour).AddMinutes(newMinute), control.Value);
            // Only requires that the change event fired at least once, not a fixed number of
            // times.
            Assert.True(changes > 0);
            control.FindForm().Dispose();
        }

        [Fact]
        public void EventListRaisesItsEventsAndCopies()
        {
            EventList<int> list = new EventList<int>();
            List<string> events = new List<string>();
            list.ItemAdded += (sender, e) => events.Add("added " + e.Item);
            list.ItemsAdded += (sender, e) => events.Add("added " + e.Count);
            list.ItemInserted += (sender, e) => events.Add("inserted " + e.Item + " at " + e.Position);
            list.ItemChanged += (sender, e) => events.Add("changed " + e.OldItem + " to " + e.NewItem + " at " + e.Position);
            list.ItemRemoved += (sender, e) => events.Add("removed " + e.Item + " at " + e.Position);

            // List after each step: [1], [1,2,3,4], [9,1,2,3,4], [9,5,2,3,4], [9,5,2,4] with 3
            // removed from position 3, [5,2,4], then Redim pads it to five items with 0. AddRange
            // reports its count of 3 instead of each item, and Redim adds no event.
            list.Add(1);
            list.AddRange(new[] { 2, 3, 4 });
            list.Insert(0, 9);
            list[1] = 5;
            list.Remove(3);
            list.RemoveAt(0);
            list.Redim(5, 0);
            Assert.Equal(new[] { "added 1", "added 3", "inserted 9 at 0", "changed 1 to 5 at 1", "removed 3 at 3", "removed 9 at 0" }, events);
            Assert.Equal(new[] { 5, 2, 4, 0, 0 }, list);

            List<int> target = new List<int> { 7, 7, 7, 7 };
            // Copies three items starting at the list's index 1 (2, 4, 0) into the target from its
            // index 1, leaving target[0] unchanged.
            list.CopyTo(1, 1, 3, target);
            Assert.Equal(new[] { 7, 2, 4, 0 }, target);
        }
    }
}
