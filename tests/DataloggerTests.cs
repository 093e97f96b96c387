/*
 * Drives the recording control against a gauge image to check the datalogger: listing the logged
 * blocks, scrolling that list, refusing to read while the logger records, downloading checked
 * blocks to a CSV file, and the no-selection and cancel paths. Each test creates a Gauge for its
 * using block, builds a RecordingUCDm01, clicks buttonOpen and then works through named controls.
 * Results are read from the list rows, from the control's collected Messages and from the written
 * file. Host is disposed inside the using block, while the gauge still exists.
 */
using Beldazo.Datalogger;
using Beldazo.ErrorMessages;
using Beldazo.PressureDevices;
using QUAVABEX.CustomControls;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using TextfileProtocol = Beldazo.Helpers.TextfileProtocol;

namespace Beldazo.Tests
{
    public class DataloggerTests
    {
        private readonly ErrorMessageGenerator messages;

        /// <summary>
        /// Language 0 is set before the generator is built, so its texts match the ones the control
        /// reports.
        /// </summary>
        public DataloggerTests()
        {
            ErrorMessageGenerator.SetLanguage(0);
            messages = new ErrorMessageGenerator();
        }

        /// <summary>
        /// Clicks the read button and returns the list view's rows; an empty array means no block
        /// was listed.
        /// </summary>
        private static ListBoxItem[] ReadIndexTable(RecordingUCDm01 spezControl)
        {
            spezControl.Click("buttonReadDataloggerContentTable");
            return spezControl.Find<QUAVABEX.CustomControls.QuavabexListView>("quavabexListView").Items.Cast<ListBoxItem>().ToArray();
        }

        [Fact]
        public void IndexTableGivesOneRowPerLoggedBlock()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                ListBoxItem[] rows = ReadIndexTable(control);

                // The image holds three blocks, and rows are captioned by their position.
                Assert.Equal(new[] { "Module 1", "Module 2", "Module 3" }, rows.Select(row => row.Caption));
                // Each row has four text lines: module serial, value count, start and end. Both
                // sides format the DateTime with the current culture, and the end line has two
                // spaces after the colon.
                Assert.Equal(new[] { "SN: Module: 87654321", "Values: 5", "Start: " + new DateTime(2026, 12, 1, 9, 0, 0), "End:  " + new DateTime(2026, 12, 1, 9, 4, 0) },
                             rows[0].ColoredTextlist.Select(line => line.Text));
                // Blocks 2 and 3 hold 3 and 4 values, so the three blocks give 5 + 3 + 4 = 12
                // values in all.
                Assert.Equal(new[] { "Values: 3", "Values: 4" }, rows.Skip(1).Select(row => row.ColoredTextlist[1].Text));
                Assert.Equal("End:  " + new DateTime(2026, 12, 3, 7, 15, 33), rows[2].ColoredTextlist[3].Text);
                Assert.All(rows, row => Assert.False(row.IsChecked));
                Assert.Empty(control.Messages);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void MouseWheelScrollsTheIndexTableToItsLastBlock()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                control.ShowUserInterfaceConfiguration();
                ReadIndexTable(control);
                ListBox list = control.Find<ListBox>("listBoxBase");
                for (int turn = 0; turn < 3; turn++)
                    WindowMessage.Send(list, 0x020A, (IntPtr)(-120 << 16), IntPtr.Zero);

                // With three rows, TopIndex 2 puts the last block at the top.
                Assert.Equal(2, list.TopIndex);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void IndexTableIsNotReadWhileTheLoggerRecords()
        {
            using (Gauge gauge = new Gauge())
            {
                // Writes 2 into the working-mode byte, which the expected DataloggerIsActive
                // message shows the control treats as recording.
                gauge.Patch(ClassDm01.ADR_DATALOGGER_WORKING_MODE, 2);
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                Assert.Empty(ReadIndexTable(control));
                Assert.Equal(new[] { messages.DataloggerIsActive }, control.Messages);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void CheckedBlocksAreDownloadedIntoACsvFile()
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                ListBoxItem[] rows = ReadIndexTable(control);
                rows[0].IsChecked = true;
                rows[2].IsChecked = true;

                DataloggerSeries series = control.ReadCheckedDataloggerEntries();
                string path = Path.Combine(gauge.Folder, "download.csv");
                control.WriteDataloggerSeries(series, new TextfileProtocol(path));
                string[] lines = File.ReadAllLines(path);

                // Each block writes 9 header lines and then one line per value, so blocks of 5 and
                // 4 values give 2 * 9 + 5 + 4 = 27 lines.
                Assert.Equal(2 * 9 + 5 + 4, lines.Length);
                Assert.Equal(new[] { "Serial Number DM01;12345678", "Serial Number Module ;87654321", "Pressure Unit Module;bar", "Pressure Unit DM01;bar",
                                     "Unit Temperature;°C", "Lower Pressure Range Module;0", "Upper Pressure Range Module;16",
                                     "Start Of Recording;" + new DateTime(2026, 12, 1, 9, 0, 0), "End Of Recording;" + new DateTime(2026, 12, 1, 9, 4, 0) },
                             lines.Take(9));
                // A value line is index;date;time;pressure;temperature with a trailing separator,
                // and floats are formatted in the current culture. lines[9] is block 1's first
                // value and lines[13] is its fifth.
                Assert.Equal("1;01.12.2026;09:00:00;" + 1f + ";" + 21f + ";", lines[9]);
                Assert.Equal("5;01.12.2026;09:04:00;" + 2f + ";" + 21.4f + ";", lines[13]);
                // Block 3's header starts at 9 + 5 = 14, and its start line is the eighth header
                // line, at 14 + 7 = 21.
                Assert.Equal("Start Of Recording;" + new DateTime(2026, 12, 3, 7, 15, 30), lines[21]);
                Assert.Equal("4;03.12.2026;07:15:33;" + 8.75f + ";" + 21.3f + ";", lines.Last());
                control.Host.Dispose();
            }
        }

        [Fact]
        public void NothingCheckedGivesAHintAndReadsNothing()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                ReadIndexTable(control);
                Assert.Null(control.ReadCheckedDataloggerEntries());
                Assert.Equal(new[] { messages.NoSelectedItems }, control.Messages);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void CancelInTheReadingOrInTheFileDialogWritesNothing()
        {
            // The working directory moves into the gauge folder so that a file written to a
            // relative path lands where the *.csv check looks; finally restores it.
            string directory = Environment.CurrentDirectory;
            using (Gauge gauge = new Gauge())
            using (ModalDialogs dialogs = new ModalDialogs())
            {
                try
                {
                    Environment.CurrentDirectory = gauge.Folder;
                    RecordingUCDm01 control = new RecordingUCDm01();
                    control.Click("buttonOpen");
                    ReadIndexTable(control)[0].IsChecked = true;
                    control.Click("buttonReadListboxItems");
                    Assert.Single(dialogs.Titles);

                    int frames = 0;
                    // The stub raises DataReceived synchronously inside Write for each answered
                    // frame, so this handler runs within the read and presses cancel on the second
                    // reply.
                    control.Dm01.ComPort.DataReceived += delegate
                    {
                        if (++frames == 2)
                            control.Click("buttonCancelReadingDatalogger");
                    };
                    control.Click("buttonReadListboxItems");
                    // Two frames show that the read stopped right after cancel. The title count
                    // staying at one shows this run ended before any dialog opened.
                    Assert.Equal(2, frames);
                    Assert.Single(dialogs.Titles);
                    // Neither run leaves a CSV file in the folder.
                    Assert.Empty(Directory.GetFiles(gauge.Folder, "*.csv"));
                    control.Host.Dispose();
                }
                finally
                {
                    Environment.CurrentDirectory = directory;
                }
            }
        }
    }
}
