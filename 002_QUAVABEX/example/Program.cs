/*
 * Builds one window that shows five QUAVABEX controls filled with sample data, then runs the
 * message loop on it. Two labels along the bottom echo events: one reports the item whose check
 * state last changed in the checked list box, the other shows the date-time control's value after
 * each change. All controls are created and configured first, added to the form in one batch, and
 * only then is Application.Run called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Chart;
using QUAVABEX.CustomControls;

namespace QuavabexExample
{
    /// <summary>
    /// Shows each QUAVABEX control on one form with a few items.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "QUAVABEX", ClientSize = new Size(620, 440) };
            Label events = new Label { Location = new Point(320, 410), Size = new Size(290, 20) };

            QuavabexListView listView = new QuavabexListView { Location = new Point(10, 10), Size = new Size(300, 190) };
            for (int i = 1; i <= 3; i++)
            {
                // For i = 1 this yields "Start: 01.12.2026"; prefixing "0" keeps two digits only
                // while i stays below 10.
                ListBoxItem item = new ListBoxItem(i == 2, "Block " + i, "Start: 0" + i + ".12.2026", Color.DarkGreen);
                // Gives values 10, 20 and 30 for the three items.
                item.ColoredTextlist.Add(new ColoredText("Values: " + 10 * i, Color.DarkBlue));
                item.ColoredTextlist.Add(new ColoredText("End: 0" + (i + 1) + ".12.2026", Color.DarkRed));
                listView.Items.Add(item);
            }

            QuavabexMultilineCheckedListBox checkedListBox = new QuavabexMultilineCheckedListBox { Location = new Point(320, 10), Size = new Size(290, 300), Delimiter = "|" };
            // The entries use the same "|" separator set as Delimiter above; "Module 3" has none.
            checkedListBox.AddUnSelectedRange(new[] { "Module 1|SN 87654321|0 ... 16 bar", "Module 2|SN 12345678|0 ... 1 bar", "Module 3" });
            checkedListBox.AddSelectedRange(new[] { "Module 4|SN 42|-1 ... 1 bar" });
            checkedListBox.btnCheckAll.Text = "All";
            checkedListBox.btnUnCheckAll.Text = "None";
            checkedListBox.btnInvertChecked.Text = "Inv";
            checkedListBox.ItemCheckedChanged += (sender, e) => events.Text = e.Item.Caption + " (" + e.Index + "): " + (e.Item.IsChecked ? "checked" : "unchecked");

            // The value 35 set below lies between FirstLimit 20 and SecondLimit 50.
            QuavabexLabeledProgressBar labeledProgressBar = new QuavabexLabeledProgressBar { Location = new Point(10, 215), Size = new Size(300, 20), Maximum = 100, FirstLimit = 20, SecondLimit = 50, FormatString = "F0" };
            labeledProgressBar.Value = 35;
            QuavabexSolidProgressBar solidProgressBar = new QuavabexSolidProgressBar { Location = new Point(10, 245), Size = new Size(300, 22), FirstLimit = 20, SecondLimit = 50, FormatString = "{0:F0} %", Value = 35 };

            QuavabexDateTimeControl dateTimeControl = new QuavabexDateTimeControl { Location = new Point(10, 285), Value = new DateTime(2026, 12, 14, 23, 59, 0) };
            // The text is set here too, since the handler below runs only on later changes.
            Label dateTime = new Label { Location = new Point(10, 410), Size = new Size(300, 20), Text = dateTimeControl.Value.ToString() };
            dateTimeControl.DateTimeChanged += (sender, e) => dateTime.Text = dateTimeControl.Value.ToString();

            form.Controls.AddRange(new Control[] { listView, checkedListBox, labeledProgressBar, solidProgressBar, dateTimeControl, dateTime, events });
            // Blocks until the form closes.
            Application.Run(form);
        }
    }
}
