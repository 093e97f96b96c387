/*
 * Drives a DM01 pressure device through a ClassDm01 instance and shows its data in two alternating
 * views: communication (port, device information, live values) and configuration (menu settings,
 * datalogger, calibration, user unit). Opening the port checks the device identification and a
 * firmware version of at least 2.0 before anything is read. Settings read from the device fill the
 * controls, and writing them sends the controls' values back and re-reads them. The datalogger
 * flow runs in order: read the content table into the list view, check entries, read their
 * records, then write them to a CSV protocol. Every device failure ends in one message box.
 */
using Beldazo.Datalogger;
using Beldazo.ErrorMessages;
using Beldazo.Forms;
using TextfileProtocol = Beldazo.Helpers.TextfileProtocol;
using Beldazo.LanguageFormatter;
using QUAVABEX.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// The DM01's control: the communication view (interface, device information, current values)
    /// and the configuration view (menu settings, datalogger, calibration, user unit).
    /// </summary>
    public partial class UCDm01 : UserControl
    {
        /// <summary>
        /// What ReadDeviceIdentification answers for a DM01.
        /// </summary>
        public const ushort DEVICE_IDENTIFICATION = 0x0001;

        /// <summary>
        /// The single device object; every read and write of this control goes through it, and the
        /// Dm01 property hands out this same instance.
        /// </summary>
        private ClassDm01 dm01 = new ClassDm01();
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();
        // Created without an owner: it only reads the settings from the registry.
        private FormSettings formSettings = new FormSettings();
        // The settings last read from the device; the download's header takes its serial number.
        private ClassDeviceSettings deviceSettings;
        /// <summary>
        /// Set by the cancel button and polled between records by ReadCheckedDataloggerEntries,
        /// which clears it when a reading starts.
        /// </summary>
        private bool cancelReadingDatalogger;

        public UCDm01()
        {
            InitializeComponent();
        }

        public ClassDm01 Dm01
        {
            get { return dm01; }
        }

        public void ShowUserInterfaceCommunication()
        {
            SetGroupsVisible(true);
        }

        public void ShowUserInterfaceConfiguration()
        {
            SetGroupsVisible(false);
        }

        /// <summary>
        /// True shows the three communication groups and hides the four configuration groups; false
        /// does the opposite, so the two views never show at once.
        /// </summary>
        private void SetGroupsVisible(bool spezCommunication)
        {
            groupBoxInterface.Visible = spezCommunication;
            groupBoxDeviceInformation.Visible = spezCommunication;
            groupBoxCurrentValue.Visible = spezCommunication;
            groupBoxMenuSettings.Visible = !spezCommunication;
            groupBoxDatalogger.Visible = !spezCommunication;
            groupBoxCalibration.Visible = !spezCommunication;
            groupBoxUserUnit.Visible = !spezCommunication;
        }

        /// <summary>
        /// Shows a message box; every message of this control passes here.
        /// </summary>
        protected virtual DialogResult ShowMessage(string spezText, string spezCaption, MessageBoxButtons spezButtons)
        {
            // Being virtual, a derived class can override it to change how messages appear, since
            // no other code here calls MessageBox directly.
            return MessageBox.Show(spezText, spezCaption, spezButtons);
        }

        private void ShowCommunicationError(Exception spezException)
        {
            // The exception's own message is the text, and the generator's communication-error
            // string is the caption.
            ShowMessage(spezException.Message, errorMessageGenerator.CommunicationError, MessageBoxButtons.OK);
        }

        /// <summary>
        /// The controls show English unless German is chosen in the settings.
        /// </summary>
        private void CorrectFirmwareVersionDifferences()
        {
            // Any setting other than German, including an unknown value, maps to English.
            int language = formSettings.Language == UILanguageFormatter.GERMAN ? UILanguageFormatter.GERMAN : UILanguageFormatter.ENGLISH;
            UILanguageFormatter.CorrectFirmwareVersionDifferences(language, this);
        }

        /// <summary>
        /// Reads the settings and the module info and then fills the labels, keeping the settings
        /// in deviceSettings for a later download header.
        /// </summary>
        public void ReadCommonData()
        {
            try
            {
                deviceSettings = dm01.ReadDeviceSettings();
                ClassModuleInfo moduleInfo = dm01.ReadModuleInfo();
                labelSerialNumberDeviceValue.Text = deviceSettings.SerialNumber.ToString();
                labelSerialNumberTransmitterValue.Text = moduleInfo.SerialNumber.ToString();
                // The unit comes from HartUnit.Units at the device's HART index; an index the
                // table doesn't hold throws, and the catch below reports it like a device failure.
                labelPressureRangeValue.Text = deviceSettings.LowerRangePressure + " ... " + deviceSettings.UpperRangePressure + " " + HartUnit.Units[deviceSettings.PressureUnitHartIndex];
                // A pressure kind of 1 shows "abs"; every other value shows "rel".
                labelPressureType.Text = moduleInfo.PressureKind == 1 ? "abs" : "rel";
                labelTemperatureRange.Text = moduleInfo.NominalTemperatureLower + " ... " + moduleInfo.NominalTemperatureUpper + " " + HartUnit.Units[moduleInfo.TemperatureUnit];
                labelStoredItems.Text = deviceSettings.DataloggerRecordedValues.ToString();
                // An impossible date from the module, such as month 0, makes the DateTime
                // constructor throw; the labels set before this line keep their new values.
                labelDateOfProduktion.Text = new DateTime(moduleInfo.Year, moduleInfo.Month, moduleInfo.Day).ToShortDateString();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        /// <summary>
        /// Also stores the settings in deviceSettings and publishes the firmware version for the
        /// language formatter before filling the configuration controls.
        /// </summary>
        public void ReadDeviceSettings()
        {
            try
            {
                deviceSettings = dm01.ReadDeviceSettings();
                UILanguageFormatter.FirmwareVersion = Convert.ToDouble(deviceSettings.FirmwareRevision);
                // The lists that depend on the firmware are rebuilt before their values are chosen.
                CorrectFirmwareVersionDifferences();

                maskedTextBoxDate.Mask = UILanguageFormatter.ShortDatePatternForMaskedTextBox();
                maskedTextBoxDate.Text = UILanguageFormatter.ShortDateForMaskedTextBox(deviceSettings.Date);
                maskedTextBoxTime.Mask = UILanguageFormatter.ShortTimePatternForMaskedTextBox();
                maskedTextBoxTime.Text = UILanguageFormatter.ShortTimeForMaskedTextBox(deviceSettings.Time);
                // Each combo box index is the device's raw setting value; a value beyond the
                // list's items throws, and the controls after it keep their old selection.
                comboBoxUnitPressure.SelectedIndex = deviceSettings.PressureUnitIndex;
                comboBoxUnitTemperature.SelectedIndex = deviceSettings.TemperatureUnitIndex;
                comboBoxLanguage.SelectedIndex = deviceSettings.Language;
                comboBoxMeasurementRate.SelectedIndex = deviceSettings.MeasurementRate;
                comboBoxSwitchOffTime.SelectedIndex = deviceSettings.SwitchOffTime;
                comboBoxDataloggerMode.SelectedIndex = deviceSettings.DataloggerMode;
                comboBoxDataloggerIntervall.SelectedIndex = deviceSettings.DataloggerIntervall;
                // The value must lie between the control's Minimum and Maximum, or the assignment
                // throws into the catch below.
                numericUpDownDataloggerIntervall.Value = deviceSettings.DataloggerEventMultiplier;
                maskedTextBoxDataloggerTime.Mask = UILanguageFormatter.ShortTimePatternForMaskedTextBox();
                maskedTextBoxDataloggerTime.Text = UILanguageFormatter.ShortTimeForMaskedTextBox(deviceSettings.DataloggerTime);
                comboBoxDeleteLoggedValues.SelectedIndex = deviceSettings.DeleteLoggedValues;
                comboBoxFunctionLeftButton.SelectedIndex = deviceSettings.FunctionButtonLeft;
                comboBoxFunctionRightButton.SelectedIndex = deviceSettings.FunctionButtonRight;
                comboBoxBacklightOnTime.SelectedIndex = deviceSettings.BacklightOnTime;
                comboBoxBacklightBrightness.SelectedIndex = deviceSettings.BacklightBrightness;
                comboBoxDampingTime.SelectedIndex = deviceSettings.DampingTime;
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void EnableInterfaceButtons()
        {
            // Exactly one of the two buttons is enabled, following whether the port is open.
            buttonOpen.Enabled = !dm01.ComPort.IsOpen;
            ButtonClose.Enabled = dm01.ComPort.IsOpen;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Only a port that is open after the settings are loaded is checked; otherwise just
            // the buttons are updated.
            formSettings.LoadComportValues(dm01.ComPort);
            if (dm01.ComPort.IsOpen)
            {
                try
                {
                    // A device that answers with any other identification is refused and the port
                    // is closed again.
                    if (dm01.ReadDeviceIdentification() != DEVICE_IDENTIFICATION)
                    {
                        ShowMessage(errorMessageGenerator.WrongDeviceConntected, errorMessageGenerator.Error, MessageBoxButtons.OK);
                        dm01.CloseComPort();
                    }
                    else
                    {
                        double firmwareVersion = Convert.ToDouble(dm01.ReadFirmwareVersion());
                        // Versions below 2.0 are refused: 1.9 closes the port, 2.0 goes on to read
                        // the device.
                        if (firmwareVersion < 2.0)
                        {
                            ShowMessage(errorMessageGenerator.FirmwareVersion, errorMessageGenerator.Error, MessageBoxButtons.OK);
                            dm01.CloseComPort();
                        }
                        else
                        {
                            // The version must be published before the lists are rebuilt, since
                            // CorrectFirmwareVersionDifferences works from it.
                            UILanguageFormatter.FirmwareVersion = firmwareVersion;
                            CorrectFirmwareVersionDifferences();
                            ReadCommonData();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowCommunicationError(ex);
                }
            }
            // Runs on every path, including refusals and failures, so the buttons match the port's
            // final state.
            EnableInterfaceButtons();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            dm01.CloseComPort();
            EnableInterfaceButtons();
        }

        private void buttonReadCommonData_Click(object sender, EventArgs e)
        {
            ReadCommonData();
        }

        /// <summary>
        /// Reads fresh settings and module info for each refresh; the deviceSettings field is left
        /// unchanged.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ClassDeviceSettings settings = dm01.ReadDeviceSettings();
                ClassModuleInfo moduleInfo = dm01.ReadModuleInfo();
                labelCurrentPressure.Text = settings.FormattedPressure(dm01.ReadPressureValue(), true);
                labelCurrentTemperature.Text = settings.FormattedTemperature(moduleInfo, dm01.ReadTemperatureValue());
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void buttonReadMenuSettings_Click(object sender, EventArgs e)
        {
            ReadDeviceSettings();
        }

        /// <summary>
        /// Validates all input first (date, both times, every combo box, the event multiplier) and
        /// stops at the first failure, then asks about deleting, writes, and re-reads the device.
        /// </summary>
        private void buttonWriteMenuSettings_Click(object sender, EventArgs e)
        {
            DateTime date, time, dataloggerTime;
            try
            {
                date = UILanguageFormatter.Parse(maskedTextBoxDate.Text);
            }
            catch (FormatException)
            {
                ShowMessage(errorMessageGenerator.InputErrorWrongDate, errorMessageGenerator.InputError, MessageBoxButtons.OK);
                return;
            }
            try
            {
                time = UILanguageFormatter.Parse(maskedTextBoxTime.Text);
                dataloggerTime = UILanguageFormatter.Parse(maskedTextBoxDataloggerTime.Text);
            }
            catch (FormatException)
            {
                ShowMessage(errorMessageGenerator.InputErrorWrongTime, errorMessageGenerator.InputError, MessageBoxButtons.OK);
                return;
            }

            // Controls holds only the group's direct children, so a combo box nested in another
            // container is not checked here.
            ComboBox[] comboBoxes = groupBoxMenuSettings.Controls.OfType<ComboBox>().ToArray();
            if (comboBoxes.Any(comboBox => comboBox.SelectedIndex < 0))
            {
                ShowMessage(errorMessageGenerator.InputErrorNoValueSelected, errorMessageGenerator.InputError, MessageBoxButtons.OK);
                return;
            }
            // Zero is refused; the multiplier must be at least 1.
            if (numericUpDownDataloggerIntervall.Value < 1)
            {
                ShowMessage(errorMessageGenerator.TimerDataloggerIntervalError, errorMessageGenerator.InputError, MessageBoxButtons.OK);
                return;
            }

            // When the settings' check box is on, the PC clock replaces the typed date and time,
            // though both were still validated above.
            if (formSettings.GetCheckBoxState())
            {
                date = DateTime.Now;
                time = date;
            }
            // Index 1 of the delete list asks for confirmation; any answer but Yes aborts without
            // writing anything.
            if (comboBoxDeleteLoggedValues.SelectedIndex == 1 &&
                ShowMessage(errorMessageGenerator.ConfirmDeleteLoggedValues, errorMessageGenerator.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The year is sent as an offset from 2000, so 2024 becomes 24; the date parts come
                // from date and the clock parts from time.
                dm01.WriteMenuSettings(
                    (byte)date.Day,
                    (byte)date.Month,
                    (byte)(date.Year - 2000),
                    (byte)time.Hour,
                    (byte)time.Minute,
                    (byte)time.Second,
                    (byte)comboBoxUnitPressure.SelectedIndex,
                    (byte)comboBoxUnitTemperature.SelectedIndex,
                    (byte)comboBoxLanguage.SelectedIndex,
                    // The device counts the rate from 1 (see ClassDeviceSettings).
                    (byte)(comboBoxMeasurementRate.SelectedIndex + 1),
                    (byte)comboBoxSwitchOffTime.SelectedIndex,
                    (byte)comboBoxDataloggerMode.SelectedIndex,
                    (byte)comboBoxDataloggerIntervall.SelectedIndex,
                    (byte)dataloggerTime.Hour,
                    (byte)dataloggerTime.Minute,
                    (byte)comboBoxDeleteLoggedValues.SelectedIndex,
                    (byte)comboBoxFunctionLeftButton.SelectedIndex,
                    (byte)comboBoxFunctionRightButton.SelectedIndex,
                    (byte)comboBoxBacklightOnTime.SelectedIndex,
                    (byte)comboBoxBacklightBrightness.SelectedIndex,
                    (byte)numericUpDownDataloggerIntervall.Value,
                    (byte)comboBoxDampingTime.SelectedIndex);
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
                return;
            }
            // Reached only after a successful write, so the controls then show what the device
            // holds.
            ReadDeviceSettings();
        }

        private void buttonSetOffsetZero_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure is reported, and nothing else in the view changes.
                dm01.SetUserOffset();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void buttonResetZero_Click(object sender, EventArgs e)
        {
            try
            {
                dm01.ResetUserOffset();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void buttonReadUserUnit_Click(object sender, EventArgs e)
        {
            try
            {
                // Trailing NUL characters are removed before the unit text is shown.
                textBoxUserUnit.Text = dm01.ReadUserUnit().TrimEnd('\0');
                textBoxFactorUserUnit.Text = dm01.ReadUserUnitCorrectionFactor().ToString();
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void buttonWriteUserUnit_Click(object sender, EventArgs e)
        {
            float factor;
            // TryParse follows the current culture's number format; the message names the factor's
            // label so the user sees which field is wrong.
            if (!float.TryParse(textBoxFactorUserUnit.Text, out factor))
            {
                ShowMessage(errorMessageGenerator.InputErrorWithSource(labelFactorUserUnit.Text), errorMessageGenerator.InputError, MessageBoxButtons.OK);
                return;
            }
            try
            {
                dm01.WriteUserUnit(textBoxUserUnit.Text, factor);
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        private void buttonReadDataloggerContentTable_Click(object sender, EventArgs e)
        {
            try
            {
                deviceSettings = dm01.ReadDeviceSettings();
                // The table is read only while the datalogger mode is 0; any other mode stops with
                // a hint and leaves the list as it was.
                if (deviceSettings.DataloggerMode != 0)
                {
                    ShowMessage(errorMessageGenerator.DataloggerIsActive, errorMessageGenerator.Hint, MessageBoxButtons.OK);
                    return;
                }

                // Cleared before the read, so a failure during it leaves an empty list rather than
                // a mix of old and new entries.
                quavabexListView.Items.Clear();
                DataloggerTableEntry[] entries = dm01.ReadDataloggerTableIndizes(quavabexSolidProgressBar);
                for (int i = 0; i < entries.Length; i++)
                {
                    DataloggerTableEntry entry = entries[i];
                    // Entries are numbered from 1 and start unchecked; the text lines below add
                    // module serial, record count and start and end time.
                    ListBoxItem item = new ListBoxItem(false, errorMessageGenerator.Module + " " + (i + 1));
                    item.ColoredTextlist.Add(new ColoredText(errorMessageGenerator.SnModule + " " + entry.SerialNumberModul));
                    item.ColoredTextlist.Add(new ColoredText(errorMessageGenerator.NumberOfEntries + ": " + RecordCount(entry)));
                    item.ColoredTextlist.Add(new ColoredText(errorMessageGenerator.StartDate + entry.StartValue.TimeStamp));
                    item.ColoredTextlist.Add(new ColoredText(errorMessageGenerator.EndDate + entry.EndValue.TimeStamp));
                    // The entry rides in Tag so ReadCheckedDataloggerEntries can read its address
                    // range later.
                    item.Tag = entry;
                    quavabexListView.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
            }
        }

        /// <summary>
        /// The records from the entry's start address to its end address, both included.
        /// </summary>
        private int RecordCount(DataloggerTableEntry spezEntry)
        {
            // With the start address mapping to index 10 and the end address to index 14, the
            // count is 14 - 10 + 1 = 5.
            return dm01.ConvertDataloggerAddressToIndex(spezEntry.EndAddress) - dm01.ConvertDataloggerAddressToIndex(spezEntry.StartAddress) + 1;
        }

        private void buttonReadListboxItems_Click(object sender, EventArgs e)
        {
            DataloggerSeries series = ReadCheckedDataloggerEntries();
            if (series == null)
                return;
            // The suggested name is DM01.csv; an empty Filename means no file was chosen, and then
            // nothing is written.
            TextfileProtocol protocol = new TextfileProtocol(errorMessageGenerator.SaveAs, "DM01.csv", ParentForm);
            if (protocol.Filename != "")
                WriteDataloggerSeries(series, protocol);
        }

        private void buttonCancelReadingDatalogger_Click(object sender, EventArgs e)
        {
            // Takes effect only at the next record, when the read loop checks this flag after
            // Application.DoEvents.
            cancelReadingDatalogger = true;
        }

        /// <summary>
        /// Reads every record of each checked entry; null when nothing is checked, the reading was
        /// cancelled or the device failed.
        /// </summary>
        internal DataloggerSeries ReadCheckedDataloggerEntries()
        {
            // OfType skips any list item that isn't a ListBoxItem, and only checked items are
            // read, in list order.
            List<ListBoxItem> checkedItems = quavabexListView.Items.OfType<ListBoxItem>().Where(item => item.IsChecked).ToList();
            if (checkedItems.Count == 0)
            {
                ShowMessage(errorMessageGenerator.NoSelectedItems, errorMessageGenerator.Hint, MessageBoxButtons.OK);
                return null;
            }

            DataloggerSeries series = new DataloggerSeries();
            // Cleared here so a click made before this reading cannot cancel it.
            cancelReadingDatalogger = false;
            try
            {
                foreach (ListBoxItem item in checkedItems)
                {
                    DataloggerTableEntry entry = (DataloggerTableEntry)item.Tag;
                    DataloggerValues values = new DataloggerValues();
                    quavabexSolidProgressBar.Value = 0;
                    // The maximum equals the record count, so the bar is full when the entry's
                    // last record has been read.
                    quavabexSolidProgressBar.Maximum = RecordCount(entry);
                    quavabexSolidProgressBar.Step = 1;
                    // Steps through the entry one record length at a time; the end address itself
                    // is included, matching RecordCount.
                    for (UInt32 address = entry.StartAddress; address <= entry.EndAddress; address += ClassDm01.DATALOGGER_LENGTH_ENTRY)
                    {
                        values.Items.Add(dm01.ReadDataloggerValue(address));
                        quavabexSolidProgressBar.PerformStep();
                        // Lets the cancel button be clicked between two records.
                        Application.DoEvents();
                        // Cancelling drops everything read so far, including entries already
                        // finished; the finally block still resets the bar.
                        if (cancelReadingDatalogger)
                            return null;
                    }
                    // Items and TableEntries grow together, so index i in both lists belongs to
                    // the same entry, which WriteDataloggerSeries relies on.
                    series.Items.Add(values);
                    series.TableEntries.Add(entry);
                }
            }
            catch (Exception ex)
            {
                ShowCommunicationError(ex);
                return null;
            }
            finally
            {
                // Runs on success, cancel and failure alike.
                quavabexSolidProgressBar.Value = 0;
            }
            return series;
        }

        /// <summary>
        /// Per entry: header lines of caption and value, then its records.
        /// </summary>
        internal void WriteDataloggerSeries(DataloggerSeries spezSeries, TextfileProtocol spezProtocol)
        {
            // Each entry writes its own header followed by its records, and all entries go into
            // one file.
            for (int i = 0; i < spezSeries.Items.Count; i++)
            {
                DataloggerTableEntry entry = spezSeries.TableEntries[i];
                // The DM01 serial number comes from deviceSettings, while the module data, units
                // and time range come from the entry itself.
                string[,] header = {
                    { errorMessageGenerator.SerialNumberDm01, deviceSettings.SerialNumber.ToString() },
                    { errorMessageGenerator.SerialNumberModule, entry.SerialNumberModul.ToString() },
                    { errorMessageGenerator.UnitPressureModule, HartUnit.Units[entry.HartPressureUnitModule] },
                    { errorMessageGenerator.UnitPressureDm01, HartUnit.Units[entry.HartPressureUnitDm01] },
                    { errorMessageGenerator.UnitTemperature, HartUnit.Units[entry.HartTemperatureUnitDm01] },
                    { errorMessageGenerator.LowerPressureRangeModule, entry.LowerPressureRangeModule.ToString() },
                    { errorMessageGenerator.UpperPressureRangeModule, entry.UpperPressureRangeModule.ToString() },
                    { errorMessageGenerator.StartOfRecording, entry.StartValue.TimeStamp.ToString() },
                    { errorMessageGenerator.EndOfRecording, entry.EndValue.TimeStamp.ToString() } };
                // Each header row writes its caption followed by its value on a new line.
                for (int line = 0; line < header.GetLength(0); line++)
                {
                    spezProtocol.AppendText(header[line, 0], true);
                    spezProtocol.AppendTextline(header[line, 1]);
                }
                spezProtocol.AppendBindingList(spezSeries.Items[i]);
            }
            // Closed once, after the last entry, so the file holds the whole series.
            spezProtocol.CloseFile();
        }
    }
}
