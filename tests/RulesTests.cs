/*
 * Tests for the DM01 device class against a simulated Gauge from Stubs. They cover the closed-port
 * and timeout messages, settings parsing by firmware version, the number of decimals in formatted
 * pressure, and culture-dependent masks and texts for date and time. Each device test keeps a
 * Gauge alive in a using block and may patch bytes into it before the device is opened and read.
 */
using Beldazo.ErrorMessages;
using Beldazo.LanguageFormatter;
using Beldazo.PressureDevices;
using System;
using System.Globalization;
using System.Threading;
using Stubs;
using Xunit;

namespace Beldazo.Tests
{
    public class RulesTests
    {
        private readonly ErrorMessageGenerator messages;

        public RulesTests()
        {
            // The language is set statically before the generator is built, so the expected
            // message texts come from the same language setting the device class uses.
            ErrorMessageGenerator.SetLanguage(0);
            messages = new ErrorMessageGenerator();
        }

        /// <summary>
        /// Opens on a fixed port name; it only gets answers while a Gauge is alive around the call.
        /// </summary>
        private static ClassDm01 OpenDm01()
        {
            ClassDm01 dm01 = new ClassDm01();
            dm01.ComPort.PortName = "COM1";
            dm01.OpenComPort();
            return dm01;
        }

        [Fact]
        public void ClosedPortAndSilentDeviceGiveTheirErrors()
        {
            using (new Gauge())
            {
                // A device whose port was never opened must refuse to read with the closed-port
                // text.
                Assert.Equal(messages.ComPortClosed, Assert.Throws<Exception>(() => new ClassDm01().ReadDeviceSettings()).Message);

                ClassDm01 dm01 = OpenDm01();
                // A frame with a wrong checksum gets no answer.
                Assert.Equal(messages.ReceiveTimeoutError, Assert.Throws<Exception>(() => dm01.SendCommand(new byte[] { 0x0B, 0x00, 0x00 })).Message);
                // After the timeout the same connection must still read settings, proving a failed
                // frame leaves it usable.
                Assert.Equal(12345678u, dm01.ReadDeviceSettings().SerialNumber);
                dm01.CloseComPort();
            }
        }

        /// <summary>
        /// The settings block carries the logger interval count from firmware 2.1 and the damping
        /// time from 2.6.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(5, 10, 0)]
        [InlineData(6, 10, 2)]
        public void SettingsBlockFollowsTheFirmware(byte minor, byte multiplier, byte damping)
        {
            using (Gauge gauge = new Gauge())
            {
                // Writes firmware 2.minor: at 2.0 neither field is read, at 2.5 only the interval
                // count, at 2.6 both.
                gauge.Patch(Dm01Gauge.ADR_FIRMWARE, 2, minor);
                ClassDeviceSettings settings = OpenDm01().ReadDeviceSettings();
                Assert.Equal(multiplier, settings.DataloggerEventMultiplier);
                Assert.Equal(damping, settings.DampingTime);
            }
        }

        /// <summary>
        /// The decimals follow 0.1 % of the range.
        /// </summary>
        [Theory]
        [InlineData(1000f, "500.0 bar")]
        [InlineData(16f, "8.000 bar")]
        [InlineData(1f, "0.5000 bar")]
        public void PressureIsFormattedByItsRange(float upperRange, string expected)
        {
            using (Gauge gauge = new Gauge())
            {
                // Stores the upper range as four float bytes. The decimal separator is then
                // replaced so the expected texts hold in any culture: range 1000 gives one
                // decimal, 16 gives three, 1 gives four.
                gauge.Patch(ClassDm01.ADR_UPPER_RANGE_FACTORY, BitConverter.GetBytes(upperRange));
                ClassDeviceSettings settings = OpenDm01().ReadDeviceSettings();
                Assert.Equal(expected, settings.FormattedPressure(0.5f, true).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
            }
        }

        [Theory]
        [InlineData("de-DE", "00.00.0000", "02.01.2027", "00:00", "17:45")]
        [InlineData("en-US", "00/00/0000", "01/02/2027", "00:00", "17:45")]
        public void MasksAndTextsFollowTheCulture(string culture, string dateMask, string date, string timeMask, string time)
        {
            // Restored in finally so the changed culture cannot leak into other tests on the
            // thread.
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                DateTime value = new DateTime(2027, 1, 2, 17, 45, 0);
                Assert.Equal(dateMask, UILanguageFormatter.ShortDatePatternForMaskedTextBox());
                Assert.Equal(date, UILanguageFormatter.ShortDateForMaskedTextBox(value));
                Assert.Equal(timeMask, UILanguageFormatter.ShortTimePatternForMaskedTextBox());
                Assert.Equal(time, UILanguageFormatter.ShortTimeForMaskedTextBox(value));
                // Parse takes day, month and year in that order in both cultures.
                Assert.Equal(value.Date, UILanguageFormatter.Parse(2, 1, 2027));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }
    }
}
