/*
 * Talks to a pressure measuring device through the SendCommand method inherited from
 * ClassCommunicationDevice, using two command families. LowLevelCommand carries a one-byte command
 * code plus parameter bytes, while HighLevelCommand either reads or writes EEPROM ranges given as
 * an address followed by a byte count, or asks for a single live or calibrated value. Every method
 * builds one command, passes it to SendCommand and, where it returns something, casts the reply
 * back to the same command type and decodes its Data list with BitConverter. Reading the
 * datalogger is a chain of these calls: the index table gives start and stop addresses, and the
 * records at those addresses are then fetched one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using QUARANIA.EventList;
using Beldazo.Datalogger;
using Beldazo.LanguageFormatter;
using Beldazo.Dataframes;
using Beldazo.TypeConversions;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Each public method sends its command or commands through the inherited SendCommand and holds
    /// no per-call state of its own, so methods can be called in any order once the base class can
    /// communicate.
    /// </summary>
    public class ClassDm01 : ClassCommunicationDevice
    {
        /// <summary>
        /// Device status codes kept as plain bytes, numbered 0 to 5.
        /// </summary>
        public static byte DEVICE_STATUS_ORIGIN = 0;
        public static byte DEVICE_STATUS_RUN = 1;
        public static byte DEVICE_STATUS_STOP = 2;
        public static byte DEVICE_STATUS_START_BY_DL = 3;
        public static byte DEVICE_STATUS_START_BY_USER = 4;
        public static byte DEVICE_STATUS_REMOTE = 5;

        /// <summary>
        /// Datalogger interval codes from 0 for seconds to 3 for days.
        /// </summary>
        public static byte DATALOGGER_INTERVALL_EACH_SECOND = 0;
        public static byte DATALOGGER_INTERVALL_EACH_MINUTE = 1;
        public static byte DATALOGGER_INTERVALL_EACH_HOUR = 2;
        public static byte DATALOGGER_INTERVALL_EACH_DAY = 3;

        /// <summary>
        /// Command codes placed as the first argument of LowLevelCommand by the low level methods
        /// below.
        /// </summary>
        public static byte READ_BYTE_FROM_EEPROM = 0x01;
        public static byte WRITE_BYTE_TO_EEPROM = 0x02;
        public static byte READ_DATALOGGER_RECORDED_VALUES = 0x06;
        public static byte SET_USER_OFFSET = 0x07;
        public static byte RESET_USER_OFFSET = 0x08;
        public static byte WRITE_USER_UNIT = 0x09;
        public static byte WRITE_MENU_SETTINGS = 0x0A;
        public static byte READ_DEVICE_SETTINGS = 0x0B;
        public static byte READ_DATALOGGER_TABLE_INDIZES = 0x0C;
        public static byte READ_MODULE_INFO = 0x0D;
        public static byte SET_DEVICE_STATE = 0x0E;

        /// <summary>
        /// EEPROM addresses. Those declared as byte fit the one-byte address of WriteByteToEeprom,
        /// while the ushort and uint ones are written as UInt24 addresses through high level
        /// commands.
        /// </summary>
        public static ushort ADR_LOWER_RANGE_FACTORY = 0x0000;
        public static ushort ADR_UPPER_RANGE_FACTORY = 0x0004;
        public static ushort ADR_USER_OFFSET_PRESSURE = 0x0008;
        public static byte ADR_UNIT = 0x0C;
        public static ushort ADR_SERIAL_NUMBER = 0x000D;
        public static byte ADR_DATE_TIME = 0x11;
        public static byte ADR_UNIT_PRESSURE = 0x16;
        public static byte ADR_UNIT_TEMPERATURE = 0x17;
        public static byte ADR_LANGUAGE = 0x18;
        public static byte ADR_SAMPLING_RATE = 0x19;
        public static byte ADR_AUTO_OFF_TIME = 0x1A;
        public static byte ADR_FUNCTION_LEFT_BUTTON = 0x1B;
        public static byte ADR_FUNCTION_RIGHT_BUTTON = 0x1C;
        public static byte ADR_AUTO_OFF_TIME_BACKLIGHT = 0x1D;
        public static byte ADR_BACKLIGHT_DUTY_CYCLE = 0x1E;
        public static byte ADR_DATALOGGER_WORKING_MODE = 0x1F;
        public static byte ADR_DATALOGGER_INTERVALL_MODE = 0x20;
        public static byte ADR_DATALOGGER_DATE_TIME = 0x21;
        public static byte ADR_USER_UNIT = 0x26;
        public static byte ADR_USER_UNIT_CORRECTION_FACTOR = 0x2E;
        public static byte ADR_USE_USER_UNIT = 0x32;
        public static ushort ADR_START_DATALOGGER_VALUES = 0x0040;
        /// <summary>
        /// Decimal base address of the datalogger index table, whose entries are
        /// DATALOGGER_LENGTH_TABLE_ENTRY bytes apart.
        /// </summary>
        public static uint ADR_START_INDEX_TABLE = 102100;

        /// <summary>
        /// Sizes in bytes of one index table entry and of one recorded datalogger value. They drive
        /// both the address arithmetic and the read counts.
        /// </summary>
        public static byte DATALOGGER_LENGTH_TABLE_ENTRY = 24;
        public static byte DATALOGGER_LENGTH_ENTRY = 12;

        public EventList<DataloggerValue> DataloggerValues { get { return dataloggerValues; } }
        EventList<DataloggerValue> dataloggerValues = new EventList<DataloggerValue>();

        private int comError;
        public ClassDm01()
        {
        }

        //low level commands

        /// <summary>
        /// writes spezData to EEPROM at spezAddress
        /// </summary>
        public void WriteByteToEeprom(byte spezAddress, byte spezData)
        {
            // The parameter block is exactly two bytes, the address followed by the value.
            LowLevelCommand cmd = new LowLevelCommand(
                WRITE_BYTE_TO_EEPROM, new byte[2] { spezAddress, spezData }
            );
            SendCommand(cmd);
        }

        /// <summary>
        /// reads one byte from spezAddress
        /// </summary>
        public byte ReadByteFromEeprom(byte spezAddress)
        {
            LowLevelCommand cmd = new LowLevelCommand(
                READ_BYTE_FROM_EEPROM, new byte[1] { spezAddress }
            );
            // The value is taken from index 1 of the reply data, not index 0.
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
            return answer.Data[1];
        }

        /// <summary>
        /// returns the number of recorded datalogger values
        /// </summary>
        public UInt16 ReadDataloggerRecordedValues()
        {
            LowLevelCommand cmd = new LowLevelCommand(
                READ_DATALOGGER_RECORDED_VALUES
            );
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
            // The recorded count is the first two reply bytes, read in the host's byte order.
            return BitConverter.ToUInt16(answer.Data.ToArray(), 0);
        }

        /// <summary>
        /// reads the datalogger table indizes
        /// </summary>
        ///
        public DataloggerTableEntry[] ReadDataloggerTableIndizes(ProgressBar spezProgressBar)
        {
            // Reads the number of index table entries, then reads each entry from EEPROM together
            // with the datalogger records at its start and stop addresses, advancing the progress
            // bar once per entry.
            ushort entries;
            byte[] data;
            UInt32 StartAddress, StopAddress, SerialNumberModule;
            DataloggerValue StartValue, StopValue;
            byte HartPressureUnitModule, HartTemperatureUnitDm01, HartPressureUnitDm01, HartPressureKindModule;
            float UpperPressureRangeModule;
            float LowerPressureRangeModule;
            uint addr;
            List<DataloggerTableEntry> values = new List<DataloggerTableEntry>();
            LowLevelCommand cmd = new LowLevelCommand(READ_DATALOGGER_TABLE_INDIZES);
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
            // The entry count is the first two bytes of the low level reply. A count of 0 skips
            // the loop and returns an empty array.
            entries = BitConverter.ToUInt16(answer.Data.ToArray(), 0);
            
			spezProgressBar.Minimum = 0;
            spezProgressBar.Value = spezProgressBar.Minimum;
            spezProgressBar.Step = 1;
            // Setting Maximum to the entry count makes the bar full after exactly one PerformStep
            // per entry.
            spezProgressBar.Maximum = entries;

            for (int i = 0; i < entries; i++)
            {
                // Entry i starts at ADR_START_INDEX_TABLE + i * 24. For example, i = 2 gives
                // 102100 + 48 = 102148.
                addr = (uint)(ADR_START_INDEX_TABLE + i * DATALOGGER_LENGTH_TABLE_ENTRY);
                // The reply holds a 4-byte header before the 24 entry bytes, so the fields below
                // start at offset 4 and the last one ends at offset 27.
                data = ReadBytesFromEeprom(addr, DATALOGGER_LENGTH_TABLE_ENTRY);
                StartAddress = BitConverter.ToUInt32(data, 4);
                StopAddress = BitConverter.ToUInt32(data, 8); 
                SerialNumberModule = BitConverter.ToUInt32(data, 12);
                // StartAddress is a UInt32, so this calls the address overload of
                // ReadDataloggerValue rather than the ushort record-number overload. Each entry
                // therefore costs two extra round trips.
                StartValue = ReadDataloggerValue(StartAddress);
                StopValue = ReadDataloggerValue(StopAddress);
                // Entry layout after the header: start and stop addresses, module serial number,
                // lower and upper pressure range as floats, and then four one-byte unit and kind
                // codes.
                LowerPressureRangeModule = BitConverter.ToSingle(data, 16);
                UpperPressureRangeModule = BitConverter.ToSingle(data, 20);
                HartPressureUnitModule = data[24];
                HartPressureKindModule = data[25];
                HartPressureUnitDm01 = data[26];
                HartTemperatureUnitDm01 = data[27];
                values.Add(new DataloggerTableEntry(StartAddress, StopAddress, SerialNumberModule, StartValue, StopValue, HartPressureUnitModule, HartTemperatureUnitDm01, HartPressureUnitDm01, HartPressureKindModule, LowerPressureRangeModule, UpperPressureRangeModule));

                spezProgressBar.PerformStep();
                // Lets the window process pending messages between the blocking reads, so the
                // progress bar repaints during a long read.
                Application.DoEvents();
            }
            // The bar is cleared after the loop and is left ready for the next operation.
            spezProgressBar.Value = 0;
            return values.ToArray();
        }

        /// <summary>
        /// sets the user offset to the current pressure
        /// </summary>
        public void SetUserOffset()
        {
            LowLevelCommand cmd = new LowLevelCommand(
                SET_USER_OFFSET
            );
            // The reply is received but not checked or decoded.
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
        }

		public void SetDeviceState(byte spezDeviceState)
        {
            LowLevelCommand cmd = new LowLevelCommand(
                SET_DEVICE_STATE
            );
			// The state byte is the only parameter, so any status code from the constants above is
			// sent as is.
			cmd.Data.Add(spezDeviceState);
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// resets the user offset
        /// </summary>
        public void ResetUserOffset()
        {
            LowLevelCommand cmd = new LowLevelCommand(
                RESET_USER_OFFSET
            );
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// write user unit datas to eeprom
        /// </summary>
        public void WriteUserUnit(string spezUnitString,float spezUnitConversionFactor)
        {
            LowLevelCommand cmd = new LowLevelCommand(
                WRITE_USER_UNIT
            );

            // The unit text always takes exactly eight bytes. Longer strings are cut after eight
            // characters and shorter ones are padded with zero bytes. Each char is cast to byte,
            // so only its low 8 bits are kept.
            for (int i = 0; i < 8; i++)
            {
                if (i < spezUnitString.Length)
                {
                    cmd.Data.Add((byte)spezUnitString[i]);
                }
                else
                {
                    cmd.Data.Add(0);
                }
            }
            // The conversion factor follows the eight text bytes as a 4-byte float in the host's
            // byte order, which makes a 12-byte parameter block.
            cmd.Data.AddRange(BitConverter.GetBytes(spezUnitConversionFactor));

            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// Sends the 22 settings bytes in the exact order of the parameters. The device reads them
        /// by position, so reordering the Add calls changes which setting each value lands in.
        /// </summary>
        public void WriteMenuSettings(
            byte spezDay,
            byte spezMonth,
            byte spezYear,
            byte spezHour,
            byte spezMinute,
            byte spezSecond,
            byte spezPressureUnit,
            byte spezTemperatureUnit,
            byte spezLanguage,
            byte spezMeasurementRate,
            byte spezAutoOffTime,
            byte spezDataloggerWorkingMode,
            byte spezDataloggerIntervallMode,
            byte spezDataloggerHour,
            byte spezDataloggerMinute,
            byte spezDataloggerDeleteValues,
            byte spezFunctionLeftButton,
            byte spezFunctionRightButton,
            byte spezBacklightOnTime,
            byte spezBacklightBrightness,
            byte spezDataloggerEventMultiplierCounterValue,
            byte spezDampingTime
        )
        {
            LowLevelCommand cmd = new LowLevelCommand(
                WRITE_MENU_SETTINGS
            );
            cmd.Data.Add(spezDay);
            cmd.Data.Add(spezMonth);
            cmd.Data.Add(spezYear);
            cmd.Data.Add(spezHour);
            cmd.Data.Add(spezMinute);
            cmd.Data.Add(spezSecond);
            cmd.Data.Add(spezPressureUnit);
            cmd.Data.Add(spezTemperatureUnit);
            cmd.Data.Add(spezLanguage);
            cmd.Data.Add(spezMeasurementRate);
            cmd.Data.Add(spezAutoOffTime);
            cmd.Data.Add(spezDataloggerWorkingMode);
            cmd.Data.Add(spezDataloggerIntervallMode);
            cmd.Data.Add(spezDataloggerHour);
            cmd.Data.Add(spezDataloggerMinute);
            cmd.Data.Add(spezDataloggerDeleteValues);
            cmd.Data.Add(spezFunctionLeftButton);
            cmd.Data.Add(spezFunctionRightButton);
            cmd.Data.Add(spezBacklightOnTime);
            cmd.Data.Add(spezBacklightBrightness);
            cmd.Data.Add(spezDataloggerEventMultiplierCounterValue);
            cmd.Data.Add(spezDampingTime);
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
        }

        public ClassDeviceSettings ReadDeviceSettings()
        {
            LowLevelCommand cmd = new LowLevelCommand(
                READ_DEVICE_SETTINGS
            );
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
            // The whole reply is handed to ClassDeviceSettings, which does the decoding.
            return new ClassDeviceSettings(answer.Data.ToArray());
        }

        public ClassModuleInfo ReadModuleInfo()
        {
            LowLevelCommand cmd = new LowLevelCommand(
                READ_MODULE_INFO
            );
            LowLevelCommand answer = (LowLevelCommand)SendCommand(cmd);
            // The whole reply is handed to ClassModuleInfo, which does the decoding.
            return new ClassModuleInfo(answer.Data.ToArray());
        }

        //high level commands
 
        /// <summary>
        /// writes spezSerialNumber to ADR_SERIAL_NUMBER
        /// </summary>
        public void WriteSerialNumber(UInt32 spezSerialNumber)
        {
            // The ushort constant is converted to a UInt24 so that GetBytes below produces the
            // address in the form the high level EEPROM commands expect.
            UInt24 WriteAddress = ADR_SERIAL_NUMBER;

            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM
                );
            cmd.Data.AddRange(WriteAddress.GetBytes());
            // The byte count written is 4, matching the four bytes of a UInt32.
            cmd.Data.Add(4);
            cmd.Data.AddRange(BitConverter.GetBytes(spezSerialNumber));
            // The reply replaces cmd but is not inspected, so a write that the device rejects is
            // not reported here.
            cmd = (HighLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// writes spezLowerRange to ADR_LOWER_RANGE_FACTORY
        /// </summary>
        public void WriteLowerRange(float spezLowerRange)
        {
            UInt24 WriteAddress = ADR_LOWER_RANGE_FACTORY;

            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM
                );
            cmd.Data.AddRange(WriteAddress.GetBytes());
            cmd.Data.Add(4);
            // The float's four bytes in host order follow the address and the count byte of 4.
            cmd.Data.AddRange(BitConverter.GetBytes(spezLowerRange));
            cmd = (HighLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// writes spezUpperRange to ADR_UPPER_RANGE_FACTORY
        /// </summary>
        public void WriteUpperRange(float spezUpperRange)
        {
            UInt24 WriteAddress = ADR_UPPER_RANGE_FACTORY;

            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM
                );
            cmd.Data.AddRange(WriteAddress.GetBytes());
            cmd.Data.Add(4);
            // Same layout as WriteLowerRange, with only the target address differing.
            cmd.Data.AddRange(BitConverter.GetBytes(spezUpperRange));
            cmd = (HighLevelCommand)SendCommand(cmd);
        }

        /// <summary>
        /// writes spezUnit to ADR_UNIT
        /// </summary>
        public void WriteUnit(byte spezUnit)
        {
            // Goes through the low level one-byte write because ADR_UNIT fits in a single address
            // byte.
            WriteByteToEeprom(ADR_UNIT, spezUnit);
        }

        /// <summary>
        /// reads the serial number from ADR_SERIAL_NUMBER
        /// </summary>
        public UInt32 ReadSerialNumber()
        {
            UInt24 ReadAddress = ADR_SERIAL_NUMBER;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            // The request is the address followed by a count of 4.
            cmd.Data.AddRange(ReadAddress.GetBytes());
            cmd.Data.Add(4);
            cmd = (HighLevelCommand)SendCommand(cmd);
            // EEPROM read replies start with a 4-byte header, so the value begins at offset 4.
            return BitConverter.ToUInt32(cmd.Data.ToArray(), 4);
        }

        /// <summary>
        /// reads the lower factory calibrated range
        /// </summary>
        public float ReadLowerRange()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_PRESSURE_LOWER_RANGE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // Dedicated value commands return the float at offset 0, with no header as in EEPROM
            // reads.
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        /// <summary>
        /// reads the upper factory calibrated range
        /// </summary>
        public float ReadUpperRange()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_PRESSURE_UPPER_RANGE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        /// <summary>
        /// reads the lower factory calibrated temperature range
        /// </summary>
        public float ReadTemperatureLowerRange()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_TEMPERATURE_LOWER_RANGE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        /// <summary>
        /// reads the upper factory calibrated temperature range
        /// </summary>
        public float ReadTemperatureUpperRange()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_TEMPERATURE_UPPER_RANGE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        /// <summary>
        /// returns the devices temperature unit
        /// </summary>
        public byte ReadTemperatureUnit()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_TEMPERATURE_UNIT
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The unit code is the first reply byte.
            return cmd.Data[0];
        }

        /// <summary>
        /// returns the user unit of the device
        /// </summary>
        public string ReadUserUnit()
        {
            UInt24 ReadAddress = ADR_USER_UNIT;
            string unit = "";
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());
            // Asks for the full eight bytes that WriteUserUnit stores.
            cmd.Data.Add(8);
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The length is taken from reply byte 3 and the text starts at byte 4. With a length
            // of 8, bytes 4 to 11 are read. Zero padding bytes are appended as '\0' characters and
            // are not trimmed.
            for (int i = 4; i < (4 + cmd.Data[3]); i++)
            {
                unit += (char)cmd.Data[i];
            }
            return unit;
        }

        public float ReadUserUnitCorrectionFactor()
        {
            UInt24 ReadAddress = ADR_USER_UNIT_CORRECTION_FACTOR;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());
            cmd.Data.Add(4);
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The float follows the 4-byte reply header.
            return BitConverter.ToSingle(cmd.Data.ToArray(), 4);
        }

        /// <summary>
        /// returns the value stored at spezNumber position
        /// </summary>
        public DataloggerValue ReadDataloggerValue(ushort spezNumber)
        {
            // Record n lies at 0x40 + n * 12. For example, n = 3 gives 64 + 36 = 100. The sum is
            // computed as int and then converted to UInt24.
            UInt24 ReadAddress = ADR_START_DATALOGGER_VALUES + spezNumber * DATALOGGER_LENGTH_ENTRY;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());
            
            // One record is requested. The reply, including its 4-byte header, goes to
            // DataloggerValue unchanged.
            cmd.Data.Add(DATALOGGER_LENGTH_ENTRY);
            cmd = (HighLevelCommand)SendCommand(cmd);
            return new DataloggerValue(cmd.Data.ToArray());
        }
        
        /// <summary>
        /// returns the value at spezAddress
        /// </summary>
        public DataloggerValue ReadDataloggerValue(UInt32 spezAddress)
        {
            // The caller supplies an absolute EEPROM address, as found in the index table, with no
            // record-number arithmetic.
            UInt24 ReadAddress = spezAddress;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());

            cmd.Data.Add(DATALOGGER_LENGTH_ENTRY);
            cmd = (HighLevelCommand)SendCommand(cmd);
            return new DataloggerValue(cmd.Data.ToArray());
        }

        /// <summary>
        /// returns spezCount bytes from spezAddress
        /// </summary>
        public byte[] ReadBytesFromEeprom(UInt32 spezAddress, byte spezCount)
        {
            // General EEPROM read used by ReadDataloggerTableIndizes. The returned array still
            // contains the 4-byte reply header, so callers index data from offset 4.
            UInt24 ReadAddress = spezAddress;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());
            cmd.Data.Add(spezCount);
            cmd = (HighLevelCommand)SendCommand(cmd);
            return cmd.Data.ToArray();
        }

        /// <summary>
        /// returns the value stored at spezNumber position and the following four positions
        /// </summary>
        public DataloggerValue[] ReadDataloggerValues(ushort spezNumber)
        {
            // Reads five consecutive records starting at record spezNumber in one request instead
            // of five separate round trips.
            DataloggerValue[] tmpValues = new DataloggerValue[5];
            UInt24 ReadAddress = ADR_START_DATALOGGER_VALUES + spezNumber * DATALOGGER_LENGTH_ENTRY;
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM
                );
            cmd.Data.AddRange(ReadAddress.GetBytes());
            // Requests 60 bytes, which is five records of 12 bytes. With the header the reply must
            // hold at least 64 bytes for the slices below.
            cmd.Data.Add(60);
            cmd = (HighLevelCommand)SendCommand(cmd);

            //decode bytes
            List<byte> tmp = new List<byte>();
            // Records sit in the reply at 4, 16, 28, 40 and 52, after the 4-byte header. Each slice
            // also takes the 4 bytes before its record, so DataloggerValue gets 16 bytes and skips
            // the first 4, as it does with a single-record reply.
            for (int i = 0; i < 16; i++)
            {
                tmp.Add(cmd.Data[i]);
            }

            List<byte> tmp1 = new List<byte>();
            for (int i = 12; i < 28; i++)
            {
                tmp1.Add(cmd.Data[i]);
            }

            List<byte> tmp2 = new List<byte>();
            for (int i = 24; i < 40; i++)
            {
                tmp2.Add(cmd.Data[i]);
            }

            List<byte> tmp3 = new List<byte>();
            for (int i = 36; i < 52; i++)
            {
                tmp3.Add(cmd.Data[i]);
            }

            List<byte> tmp4 = new List<byte>();
            for (int i = 48; i < 64; i++)
            {
                tmp4.Add(cmd.Data[i]);
            }

            // Slots 0 to 4 hold records spezNumber to spezNumber + 4 in ascending address order.
            tmpValues[0] = new DataloggerValue(tmp.ToArray());
            tmpValues[1] = new DataloggerValue(tmp1.ToArray());
            tmpValues[2] = new DataloggerValue(tmp2.ToArray());
            tmpValues[3] = new DataloggerValue(tmp3.ToArray());
            tmpValues[4] = new DataloggerValue(tmp4.ToArray());

            return tmpValues;
        }

        /// <summary>
        /// returns the devices pressure unit
        /// </summary>
        public byte ReadUnit()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_PRESSURE_UNIT
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The unit code is the first reply byte.
            return cmd.Data[0];
        }

        /// <summary>
        /// returns the devices firmware version 
        /// </summary>
        public string ReadFirmwareVersion()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_FIRMWARE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // An empty reply gives an empty string. A non-empty reply must hold at least two bytes
            // for ver[1].
            if (cmd.Data.Count > 0)
            {
                byte[] ver = cmd.Data.ToArray();
                // The two bytes become major and minor numbers joined by the UI decimal separator.
                // For example, bytes 2 and 5 give "2.5" or "2,5" depending on the formatter.
                return ((ver[0]).ToString() + UILanguageFormatter.NumberDecimalSeparator + ver[1].ToString());
            }
            else
            {
                return "";
            }
        }

        public ushort ReadDeviceIdentification()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_IDENTIFICATION
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // An empty reply gives 0 instead of throwing, so callers can treat 0 as no
            // identification received.
            if (cmd.Data.Count > 0)
            {
                // The identification is the first two reply bytes in host byte order.
                return BitConverter.ToUInt16(cmd.Data.ToArray(), 0);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// returns the current pressure value of the device
        /// </summary>
        public float ReadPressureValue()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_PRESSURE_VALUE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The pressure is a 4-byte float at the start of the reply, with no header.
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        /// <summary>
        /// returns the current temperature value of the device
        /// </summary>
        public float ReadTemperatureValue()
        {
            HighLevelCommand cmd = new HighLevelCommand(
                HighLevelCommand.DEVICE_READ_TEMPERATURE_VALUE
                );
            cmd = (HighLevelCommand)SendCommand(cmd);
            // The temperature is decoded the same way as the pressure.
            return BitConverter.ToSingle(cmd.Data.ToArray(), 0);
        }

        public void Reset()
        {
        }

        public ushort ConvertDataloggerAddressToIndex(UInt32 spezAddress)
        {
            // Turns an EEPROM record address into a 1-based record index. For example, address 100
            // gives (100 - 64) / 12 + 1 = 4, which is one more than the spezNumber that
            // ReadDataloggerValue(ushort) uses for the same address. Integer division drops any
            // remainder, and the result is cut to 16 bits.
            return (ushort)((spezAddress - ADR_START_DATALOGGER_VALUES) / DATALOGGER_LENGTH_ENTRY + 1);
        }
    }
}
