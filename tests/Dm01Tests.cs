/*
 * Checks how the recording control handles a gauge image: opening and closing the port, refusing
 * unsuitable firmware or devices, showing device information and live values, reading and writing
 * menu settings, rejecting wrong input, syncing the clock, deleting logged values, setting zero
 * and handling the user unit. Tests patch bytes into the image at named addresses before or
 * between clicks, then read them back afterwards. This ties each control's text to the stored
 * bytes. Messages the control raises collect in its Messages list and are compared with texts from
 * a language-0 ErrorMessageGenerator.
 */
using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using Beldazo.PressureDevices;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Stubs;
using Xunit;

namespace Beldazo.Tests
{
    public class Dm01Tests
    {
        private readonly ErrorMessageGenerator messages;

        public Dm01Tests()
        {
            ErrorMessageGenerator.SetLanguage(0);
            messages = new ErrorMessageGenerator();
        }

        /// <summary>
        /// Builds a control and clicks buttonOpen, which checks firmware and identification before
        /// the port stays open.
        /// </summary>
        private static RecordingUCDm01 Open()
        {
            RecordingUCDm01 control = new RecordingUCDm01();
            control.Click("buttonOpen");
            return control;
        }

        /// <summary>
        /// Text of the named control found inside the recording control.
        /// </summary>
        private static string Text(RecordingUCDm01 spezControl, string spezName)
        {
            return spezControl.Find<Control>(spezName).Text;
        }

        [Fact]
        public void OpenChecksTheGaugeAndCloseClosesIt()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = Open();
                // After a successful open the port is open, the Open and Close buttons swap their
                // enabled state, and the image's firmware 2.7 is taken over.
                Assert.True(control.Dm01.ComPort.IsOpen);
                Assert.True(control.Find<Button>("ButtonClose").Enabled);
                Assert.False(control.Find<Button>("buttonOpen").Enabled);
                Assert.Equal(2.7, UILanguageFormatter.FirmwareVersion);
                Assert.Empty(control.Messages);

                // Closing reverses both the port state and the button states.
                control.Click("ButtonClose");
                Assert.False(control.Dm01.ComPort.IsOpen);
                Assert.True(control.Find<Button>("buttonOpen").Enabled);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void OpenOnAPortWithoutGaugeShowsThePortMessageAndStaysClosed()
        {
            // The image is stored under the name COM2, so the control's port finds no image of its
            // name and the stub's Open throws. The failure appears as a modal dialog rather than
            // in Messages.
            using (new Gauge("COM2"))
            using (ModalDialogs dialogs = new ModalDialogs())
            {
                RecordingUCDm01 control = new RecordingUCDm01();
                control.Click("buttonOpen");
                Assert.Single(dialogs.Titles);
                Assert.False(control.Dm01.ComPort.IsOpen);
                Assert.False(control.Find<Button>("ButtonClose").Enabled);
                control.Host.Dispose();
            }
        }

        [Theory]
        [InlineData(Dm01Gauge.ADR_FIRMWARE, 1, 9)]
        [InlineData(Dm01Gauge.ADR_IDENTIFICATION, 2, 0)]
        public void OpenRefusesOldFirmwareAndOtherDevices(int address, byte first, byte second)
        {
            using (Gauge gauge = new Gauge())
            {
                gauge.Patch(address, first, second);
                RecordingUCDm01 control = Open();
                // Firmware 1.9 gets the firmware message, and the changed identification bytes get
                // the wrong-device message; in both cases the port ends up closed.
                Assert.Equal(new[] { address == Dm01Gauge.ADR_FIRMWARE ? messages.FirmwareVersion : messages.WrongDeviceConntected }, control.Messages);
                Assert.False(control.Dm01.ComPort.IsOpen);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void DeviceInformationShowsTheImagesValues()
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = Open();
                // Values as stored in the image. The production date is formatted with the current
                // culture's short date.
                Assert.Equal("12345678", Text(control, "labelSerialNumberDeviceValue"));
                Assert.Equal("87654321", Text(control, "labelSerialNumberTransmitterValue"));
                Assert.Equal("0 ... 16 bar", Text(control, "labelPressureRangeValue"));
                Assert.Equal("rel", Text(control, "labelPressureType"));
                Assert.Equal("-20 ... 80 °C", Text(control, "labelTemperatureRange"));
                Assert.Equal("12", Text(control, "labelStoredItems"));
                Assert.Equal(new DateTime(2015, 6, 18).ToShortDateString(), Text(control, "labelDateOfProduktion"));

                // The serial is patched as the bytes BitConverter gives for 424242 and the unit
                // byte as 8, which the range label then shows as mbar. buttonReadCommonData
                // rereads both without reopening.
                gauge.Patch(ClassDm01.ADR_SERIAL_NUMBER, BitConverter.GetBytes(424242u));
                gauge.Patch(ClassDm01.ADR_UNIT, 8);
                control.Click("buttonReadCommonData");
                Assert.Equal("424242", Text(control, "labelSerialNumberDeviceValue"));
                Assert.Equal("0 ... 16 mbar", Text(control, "labelPressureRangeValue"));
                control.Host.Dispose();
            }
        }

        [Fact]
        public void RefreshShowsPressureAndTemperatureWithUnits()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = Open();
                control.Click("buttonRefresh");
                // ToString uses the current culture, so the expected decimal separator matches the
                // control's.
                Assert.Equal(5.ToString("0.000") + " bar", Text(control, "labelCurrentPressure"));
                Assert.Equal(23.ToString("0.0") + " °C", Text(control, "labelCurrentTemperature"));
                control.Host.Dispose();
            }
        }

        [Theory]
        [InlineData(6, 3, 4)]
        [InlineData(7, 4, 5)]
        public void MenuSettingsAreReadWithTheFirmwaresLists(byte minor, int modes, int functions)
        {
            using (Gauge gauge = new Gauge())
            {
                // Firmware 2.6 offers 3 logger modes and 4 button functions, and 2.7 offers one
                // more of each. The lists are filled for the firmware when settings are read.
                gauge.Patch(Dm01Gauge.ADR_FIRMWARE, 2, minor);
                RecordingUCDm01 control = Open();
                control.Click("buttonReadMenuSettings");
                Assert.Empty(control.Messages);
                // Clock and menu values come from the image, and the expected date and time pass
                // through the same mask helpers the control uses.
                Assert.Equal(UILanguageFormatter.ShortDateForMaskedTextBox(new DateTime(2026, 12, 14)), Text(control, "maskedTextBoxDate"));
                Assert.Equal(UILanguageFormatter.ShortTimeForMaskedTextBox(new DateTime(1, 1, 1, 10, 30, 0)), Text(control, "maskedTextBoxTime"));
                Assert.Equal("2 min", Text(control, "comboBoxSwitchOffTime"));
                Assert.Equal("20 s", Text(control, "comboBoxBacklightOnTime"));
                Assert.Equal("10", Text(control, "numericUpDownDataloggerIntervall"));
                Assert.Equal("2 s", Text(control, "comboBoxDampingTime"));
                Assert.Equal(modes, control.Find<ComboBox>("comboBoxDataloggerMode").Items.Count);
                Assert.Equal(functions, control.Find<ComboBox>("comboBoxFunctionLeftButton").Items.Count);

                // The last entries chosen, then a gauge of firmware 2.6 opened on the same port
                control.Find<ComboBox>("comboBoxDataloggerMode").SelectedIndex = modes - 1;
                control.Find<ComboBox>("comboBoxFunctionLeftButton").SelectedIndex = functions - 1;
                control.Click("ButtonClose");
                gauge.Patch(Dm01Gauge.ADR_FIRMWARE, 2, 6);
                control.Click("buttonOpen");
                Assert.Empty(control.Messages);
                // After reopening with 2.6, the mode list shrinks to three without a message, even
                // where the earlier selection (index 3 under 2.7) lies past its end.
                Assert.Equal(3, control.Find<ComboBox>("comboBoxDataloggerMode").Items.Count);
                control.Host.Dispose();
            }
        }

        [Fact]
        public void ChangedMenuSettingsAreWrittenAndReadBack()
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = Open();
                control.Click("buttonReadMenuSettings");
                control.Find<ComboBox>("comboBoxUnitPressure").SelectedIndex = 2;
                control.Find<ComboBox>("comboBoxMeasurementRate").SelectedIndex = 3;
                control.Find<ComboBox>("comboBoxDataloggerMode").SelectedIndex = 3;
                control.Find<NumericUpDown>("numericUpDownDataloggerIntervall").Value = 30;
                control.Find<ComboBox>("comboBoxFunctionRightButton").SelectedIndex = 4;
                control.Find<MaskedTextBox>("maskedTextBoxDate").Text = UILanguageFormatter.ShortDateForMaskedTextBox(new DateTime(2027, 1, 2));
                control.Find<MaskedTextBox>("maskedTextBoxDataloggerTime").Text = UILanguageFormatter.ShortTimeForMaskedTextBox(new DateTime(1, 1, 1, 17, 45, 0));
                control.Click("buttonWriteMenuSettings");

                Assert.Empty(control.Messages);
                // The clock bytes are day, month, year - 2000, hour, minute. Only the date box
                // changed, so this is 2 January 2027 with the time 10:30 kept as read.
                Assert.Equal(new byte[] { 2, 1, 27, 10, 30 }, gauge.Read(ClassDm01.ADR_DATE_TIME, 5));
                Assert.Equal(2, gauge.Read(ClassDm01.ADR_UNIT_PRESSURE, 1)[0]);
                // Rate index 3 is stored as 4 and shows as "10 /s" after the write.
                Assert.Equal(4, gauge.Read(ClassDm01.ADR_SAMPLING_RATE, 1)[0]);
                // Mode 3, a 0 byte, then the logger start time 17:45; the interval of 30 lands at
                // the event-multiplier address.
                Assert.Equal(new byte[] { 3, 0, 17, 45 }, gauge.Read(ClassDm01.ADR_DATALOGGER_WORKING_MODE, 4));
                Assert.Equal(4, gauge.Read(ClassDm01.ADR_FUNCTION_RIGHT_BUTTON, 1)[0]);
                Assert.Equal(30, gauge.Read(Dm01Gauge.ADR_EVENT_MULTIPLIER, 1)[0]);
                Assert.Equal("Key", Text(control, "comboBoxDataloggerMode"));
                Assert.Equal("10 /s", Text(control, "comboBoxMeasurementRate"));
                control.Host.Dispose();
            }
        }

        [Fact]
        public void WrongInputShowsItsTextAndSendsNothing()
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = Open();
                // The image is copied before any write, so the last assertion can prove that no
                // rejected input reached the gauge.
                byte[] image = File.ReadAllBytes(gauge.ImagePath);
                // Each check rereads the settings before its change, so earlier changes are undone
                // and each write carries exactly one wrong field.
                Action<string, string, Action> check = (name, message, change) =>
                {
                    control.Click("buttonReadMenuSettings");
                    change();
                    control.Click("buttonWriteMenuSettings");
                    Assert.Equal(message, control.Messages.Last());
                };
                check("date", messages.InputErrorWrongDate, () => control.Find<MaskedTextBox>("maskedTextBoxDate").Text = "");
                check("time", messages.InputErrorWrongTime, () => control.Find<MaskedTextBox>("maskedTextBoxDataloggerTime").Text = "99");
                check("combo", messages.InputErrorNoValueSelected, () => control.Find<ComboBox>("comboBoxLanguage").SelectedIndex = -1);
                check("interval", messages.TimerDataloggerIntervalError, () => control.Find<NumericUpDown>("numericUpDownDataloggerIntervall").Value = 0);
                // One message for each rejected write, four in all.
                Assert.Equal(4, control.Messages.Count);
                Assert.Equal(image, File.ReadAllBytes(gauge.ImagePath));
                control.Host.Dispose();
            }
        }

        [Fact]
        public void DateTimeFromPcIsSentWhenChosenInSettings()
        {
            using (Gauge gauge = new Gauge())
            {
                // With this saved setting, the write takes the PC clock instead of the date and
                // time boxes.
                RegistryHelper.WriteToRegistry(true, "checkBoxSyncDateTime", Gauge.PROGRAM_KEY);
                RecordingUCDm01 control = Open();
                control.Click("buttonReadMenuSettings");
                DateTime before = DateTime.Now;
                control.Click("buttonWriteMenuSettings");
                byte[] clock = gauge.Read(ClassDm01.ADR_DATE_TIME, 5);
                // The bytes decode as day, month, year - 2000, hour, minute; no seconds are
                // stored, so seconds are 0.
                DateTime sent = new DateTime(clock[2] + 2000, clock[1], clock[0], clock[3], clock[4], 0);
                // The lower bound removes before's seconds and one more second to cover
                // milliseconds. A before of 10:30:45.5 gives 10:29:59.5, which is below a sent
                // 10:30:00.
                Assert.InRange(sent, before.AddSeconds(-before.Second - 1), DateTime.Now);
                control.Host.Dispose();
            }
        }

        [Theory]
        [InlineData(DialogResult.No, 12)]
        [InlineData(DialogResult.Yes, 0)]
        public void DeletingLoggedValuesAsksFirst(DialogResult answer, int recorded)
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = Open();
                control.Click("buttonReadMenuSettings");
                control.Find<ComboBox>("comboBoxDeleteLoggedValues").SelectedIndex = 1;
                // Answer is the reply the control gets to its confirmation. No keeps the 12
                // recorded values, and Yes clears the count to 0.
                control.Answer = answer;
                control.Click("buttonWriteMenuSettings");
                Assert.Equal(new[] { messages.ConfirmDeleteLoggedValues }, control.Messages);
                Assert.Equal(recorded, BitConverter.ToUInt16(gauge.Read(Dm01Gauge.ADR_RECORDED_VALUES, 2), 0));
                control.Host.Dispose();
            }
        }

        [Fact]
        public void SetZeroAndResetZero()
        {
            using (new Gauge())
            {
                RecordingUCDm01 control = Open();
                control.Click("buttonSetOffsetZero");
                control.Click("buttonRefresh");
                // Setting zero makes the image's 5 bar read as 0, and resetting brings 5 back.
                Assert.Equal(0.ToString("0.000") + " bar", Text(control, "labelCurrentPressure"));
                control.Click("buttonResetZero");
                control.Click("buttonRefresh");
                Assert.Equal(5.ToString("0.000") + " bar", Text(control, "labelCurrentPressure"));
                control.Host.Dispose();
            }
        }

        [Fact]
        public void UserUnitIsWrittenAndReadBack()
        {
            using (Gauge gauge = new Gauge())
            {
                RecordingUCDm01 control = Open();
                TextBox unit = control.Find<TextBox>("textBoxUserUnit");
                TextBox factor = control.Find<TextBox>("textBoxFactorUserUnit");
                control.Click("buttonReadUserUnit");
                Assert.Equal("mmHg", unit.Text);

                unit.Text = "";
                // Each character goes through the protected WndProc via reflection, so the box's
                // own input handling runs as it does for typing; assigning Text would bypass it.
                foreach (char character in "inH2O12")
                {
                    // A typed character reaches the box as WM_CHAR.
                    object[] message = { Message.Create(unit.Handle, 0x0102, (IntPtr)character, IntPtr.Zero) };
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(unit, message);
                }
                factor.Text = 0.25.ToString();
                control.Click("buttonWriteUserUnit");
                unit.Text = factor.Text = "";
                control.Click("buttonReadUserUnit");
                // Only six of the seven typed characters come back, with the final 2 dropped. The
                // factor round-trips in the current culture's number format.
                Assert.Equal("inH2O1", unit.Text);
                Assert.Equal(0.25.ToString(), factor.Text);

                factor.Text = "abc";
                control.Click("buttonWriteUserUnit");
                // A non-numeric factor gives an input error naming its source label, and the
                // stored factor stays 0.25.
                Assert.Equal(new[] { messages.InputErrorWithSource("Factor:") }, control.Messages);
                Assert.Equal(0.25f, BitConverter.ToSingle(gauge.Read(ClassDm01.ADR_USER_UNIT_CORRECTION_FACTOR, 4), 0));
                control.Host.Dispose();
            }
        }
    }
}
