// Stand-in for the DM01 hand-held pressure gauge, a device that is not here. Its whole state is its
// EEPROM image, a file; every write lands in that file. It answers the frames ClassDm01 sends,
// laid out as LowLevelCommand and HighLevelCommand build them, each answer computed from the image.
// A frame with a wrong checksum or an unknown command gets no answer, so the sender times out.
//
// Settings live at ClassDm01's ADR_ addresses; the date at ADR_DATE_TIME is day, month, year - 2000,
// hour, minute (the gauge keeps no seconds); the logger's start time is hour and minute at
// ADR_DATALOGGER_DATE_TIME. What has no ADR_ constant lives at the addresses below. Multi-byte values
// are little-endian; pressures are fractions of the range (0..1) as ClassDeviceSettings takes them.
// Logged values are 12-byte records from ADR_START_DATALOGGER_VALUES (DataloggerValue's layout);
// the index table holds 24-byte entries from ADR_START_INDEX_TABLE: start address, address of the
// last record, module serial number, module's lower and upper range (floats), module pressure unit,
// module pressure kind, DM01 pressure unit, DM01 temperature unit (what ClassDm01 hands to
// DataloggerTableEntry).
using System;
using System.IO;
using System.Linq;
using Beldazo.Dataframes;
using Beldazo.PressureDevices;

namespace Stubs
{
    public class Dm01Gauge
    {
        public const int ADR_FIRMWARE = 102000;            // 2 bytes: major, minor
        public const int ADR_IDENTIFICATION = 102002;      // UInt16
        public const int ADR_EVENT_MULTIPLIER = 102004;    // byte: count of the logger's interval unit
        public const int ADR_DAMPING_TIME = 102005;        // byte
        public const int ADR_RECORDED_VALUES = 102006;     // UInt16: records in the logger
        public const int ADR_TABLE_ENTRIES = 102008;       // UInt16: entries in the index table
        public const int ADR_SENSOR_PRESSURE = 102010;     // float: present pressure, fraction of the range
        public const int ADR_SENSOR_TEMPERATURE = 102014;  // float: present temperature, fraction of the module's range
        public const int ADR_DEVICE_STATE = 102018;        // byte
        public const int ADR_MODULE_INFO = 102020;         // ClassModuleInfo's 35-byte block
        public const int MODULE_INFO_LENGTH = 35;

        private const byte HIGH_LEVEL_FRAME = 129;

        private readonly string imagePath;

        public Dm01Gauge(string spezImagePath)
        {
            imagePath = spezImagePath;
        }

        /// <summary>
        /// Returns the reply frame to one request frame, or null where the gauge stays silent.
        /// </summary>
        public byte[] Answer(byte[] spezFrame)
        {
            byte checksum = 0;
            for (int i = 0; i < spezFrame.Length - 1; i++)
                checksum ^= spezFrame[i];
            if (checksum != spezFrame[spezFrame.Length - 1])
                return null;

            byte command = spezFrame[0];
            byte[] data = spezFrame.Skip(2).Take(spezFrame[1]).ToArray();
            byte[] answer = command == HIGH_LEVEL_FRAME ? AnswerHighLevel(data) : AnswerLowLevel(command, data);
            if (answer == null)
                return null;

            byte[] reply = new byte[answer.Length + 3];
            reply[0] = command;
            reply[1] = (byte)answer.Length;
            answer.CopyTo(reply, 2);
            for (int i = 0; i < reply.Length - 1; i++)
                reply[reply.Length - 1] ^= reply[i];
            return reply;
        }

        private byte[] AnswerLowLevel(byte spezCommand, byte[] spezData)
        {
            if (spezCommand == ClassDm01.READ_BYTE_FROM_EEPROM)
                return new byte[] { spezData[0], Read(spezData[0], 1)[0] };
            if (spezCommand == ClassDm01.WRITE_BYTE_TO_EEPROM)
            {
                Write(spezData[0], spezData[1]);
                return spezData;
            }
            if (spezCommand == ClassDm01.READ_DATALOGGER_RECORDED_VALUES)
                return Read(ADR_RECORDED_VALUES, 2);
            if (spezCommand == ClassDm01.SET_USER_OFFSET)
            {
                Write(ClassDm01.ADR_USER_OFFSET_PRESSURE, Read(ADR_SENSOR_PRESSURE, 4));
                return new byte[0];
            }
            if (spezCommand == ClassDm01.RESET_USER_OFFSET)
            {
                Write(ClassDm01.ADR_USER_OFFSET_PRESSURE, BitConverter.GetBytes(0f));
                return new byte[0];
            }
            if (spezCommand == ClassDm01.WRITE_USER_UNIT)
            {
                Write(ClassDm01.ADR_USER_UNIT, spezData.Take(8).ToArray());
                Write(ClassDm01.ADR_USER_UNIT_CORRECTION_FACTOR, spezData.Skip(8).Take(4).ToArray());
                return new byte[0];
            }
            if (spezCommand == ClassDm01.WRITE_MENU_SETTINGS)
            {
                WriteMenuSettings(spezData);
                return new byte[0];
            }
            if (spezCommand == ClassDm01.READ_DEVICE_SETTINGS)
                return SettingsBlock();
            if (spezCommand == ClassDm01.READ_DATALOGGER_TABLE_INDIZES)
                return Read(ADR_TABLE_ENTRIES, 2);
            if (spezCommand == ClassDm01.READ_MODULE_INFO)
                return Read(ADR_MODULE_INFO, MODULE_INFO_LENGTH);
            if (spezCommand == ClassDm01.SET_DEVICE_STATE)
            {
                Write(ADR_DEVICE_STATE, spezData[0]);
                return new byte[0];
            }
            return null;
        }

        /// <summary>
        /// The reply's data starts with the high-level command; an EEPROM read echoes the address
        /// and the length before the bytes read, a write echoes them alone.
        /// </summary>
        private byte[] AnswerHighLevel(byte[] spezData)
        {
            byte command = spezData[0];
            byte[] result = null;
            if (command == HighLevelCommand.DEVICE_READ_IDENTIFICATION)
                result = Read(ADR_IDENTIFICATION, 2);
            else if (command == HighLevelCommand.DEVICE_READ_FIRMWARE)
                result = Read(ADR_FIRMWARE, 2);
            else if (command == HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM)
                result = spezData.Skip(1).Take(4).Concat(Read(Address(spezData), spezData[4])).ToArray();
            else if (command == HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM)
            {
                Write(Address(spezData), spezData.Skip(5).Take(spezData[4]).ToArray());
                result = spezData.Skip(1).Take(4).ToArray();
            }
            else if (command == HighLevelCommand.DEVICE_READ_PRESSURE_VALUE)
                result = BitConverter.GetBytes(ReadSingle(ADR_SENSOR_PRESSURE) - ReadSingle(ClassDm01.ADR_USER_OFFSET_PRESSURE));
            else if (command == HighLevelCommand.DEVICE_READ_PRESSURE_LOWER_RANGE)
                result = Read(ClassDm01.ADR_LOWER_RANGE_FACTORY, 4);
            else if (command == HighLevelCommand.DEVICE_READ_PRESSURE_UPPER_RANGE)
                result = Read(ClassDm01.ADR_UPPER_RANGE_FACTORY, 4);
            else if (command == HighLevelCommand.DEVICE_READ_PRESSURE_UNIT)
                result = Read(ClassDm01.ADR_UNIT, 1);
            else if (command == HighLevelCommand.DEVICE_READ_TEMPERATURE_VALUE)
                result = Read(ADR_SENSOR_TEMPERATURE, 4);
            else if (command == HighLevelCommand.DEVICE_READ_TEMPERATURE_LOWER_RANGE)
                result = Read(ADR_MODULE_INFO + 26, 4);
            else if (command == HighLevelCommand.DEVICE_READ_TEMPERATURE_UPPER_RANGE)
                result = Read(ADR_MODULE_INFO + 30, 4);
            else if (command == HighLevelCommand.DEVICE_READ_TEMPERATURE_UNIT)
                result = Read(ADR_MODULE_INFO + 34, 1);
            return result == null ? null : new[] { command }.Concat(result).ToArray();
        }

        /// <summary>
        /// ClassDeviceSettings' layout: date and time, the menu settings, the factory range, the HART
        /// pressure unit, the logger counters, the serial number, the firmware, the logger interval
        /// count and the damping time. Delete-logged-values is an action and always reads 0.
        /// </summary>
        private byte[] SettingsBlock()
        {
            return Read(ClassDm01.ADR_DATE_TIME, 5)
                .Concat(new byte[] { 0 })
                .Concat(Read(ClassDm01.ADR_UNIT_PRESSURE, 5))
                .Concat(Read(ClassDm01.ADR_DATALOGGER_WORKING_MODE, 2))
                .Concat(Read(ClassDm01.ADR_DATALOGGER_DATE_TIME, 2))
                .Concat(new byte[] { 0 })
                .Concat(Read(ClassDm01.ADR_FUNCTION_LEFT_BUTTON, 4))
                .Concat(Read(ClassDm01.ADR_LOWER_RANGE_FACTORY, 8))
                .Concat(Read(ClassDm01.ADR_UNIT, 1))
                .Concat(Read(ADR_RECORDED_VALUES, 4))
                .Concat(Read(ClassDm01.ADR_SERIAL_NUMBER, 4))
                .Concat(Read(ADR_FIRMWARE, 2))
                .Concat(Read(ADR_EVENT_MULTIPLIER, 2))
                .ToArray();
        }

        /// <summary>
        /// The 22 values in WriteMenuSettings' order, each to its place; the seconds are dropped and
        /// delete-logged-values 1 empties the logger.
        /// </summary>
        private void WriteMenuSettings(byte[] spezValues)
        {
            Write(ClassDm01.ADR_DATE_TIME, spezValues.Take(5).ToArray());
            Write(ClassDm01.ADR_UNIT_PRESSURE, spezValues.Skip(6).Take(5).ToArray());
            Write(ClassDm01.ADR_DATALOGGER_WORKING_MODE, spezValues.Skip(11).Take(2).ToArray());
            Write(ClassDm01.ADR_DATALOGGER_DATE_TIME, spezValues.Skip(13).Take(2).ToArray());
            if (spezValues[15] == 1)
                Write(ADR_RECORDED_VALUES, new byte[4]);
            Write(ClassDm01.ADR_FUNCTION_LEFT_BUTTON, spezValues.Skip(16).Take(4).ToArray());
            Write(ADR_EVENT_MULTIPLIER, spezValues.Skip(20).Take(2).ToArray());
        }

        private static int Address(byte[] spezData)
        {
            return spezData[1] | (spezData[2] << 8) | (spezData[3] << 16);
        }

        private float ReadSingle(int spezAddress)
        {
            return BitConverter.ToSingle(Read(spezAddress, 4), 0);
        }

        /// <summary>
        /// Bytes past the end of the image read as erased EEPROM (0xFF).
        /// </summary>
        private byte[] Read(int spezAddress, int spezCount)
        {
            byte[] bytes = Enumerable.Repeat((byte)0xFF, spezCount).ToArray();
            using (FileStream image = File.Open(imagePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (spezAddress < image.Length)
                {
                    image.Position = spezAddress;
                    image.Read(bytes, 0, spezCount);
                }
            }
            return bytes;
        }

        private void Write(int spezAddress, params byte[] spezBytes)
        {
            using (FileStream image = File.Open(imagePath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                image.Position = spezAddress;
                image.Write(spezBytes, 0, spezBytes.Length);
            }
        }
    }
}
