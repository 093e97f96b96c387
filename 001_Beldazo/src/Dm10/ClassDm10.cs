/*
 * Talks to a device through the inherited serial request/response channel. Each public method
 * builds a small frame (command code, payload length, payload, XOR checksum), sends it through
 * SendCommand and, for reads, unpacks the reply. Settings live in single-byte EEPROM cells, so 16-
 * and 32-bit values are split with BitConverter and moved one cell per round trip, with the low
 * byte at the lower address. Every call blocks until a full reply arrives or SendCommand throws,
 * so the port must already be open. The read methods also check comError after each cell.
 */
using System;
using Beldazo.PressureDevices;
using Beldazo.Dataframes;

namespace Dm10
{
    public class ClassDm10 : ClassCommunicationDevice
    {
      //Address and data
      public static Byte RD_BYTE_INT_EEPROM = 1;
      /// <summary>
      /// Command codes go in byte 0 of each request frame.
      /// </summary>
      public static Byte WR_BYTE_INT_EEPROM = 2;
      public static Byte READ_ADC = 3;
      public static Byte RESET = 4;
      public static Byte READ_FIRMWARE_VERSION = 5;
      public static Byte TEST_READ_FLOAT = 6;

      /// <summary>
      /// These are EEPROM cell addresses. A multi-byte value spans consecutive cells, low byte
      /// first, which matches BitConverter byte order on a little-endian host.
      /// </summary>
      public static Byte ADR_LOWER_RANGE_LOW8 = 0;
      public static Byte ADR_LOWER_RANGE_HIGH8 = 1;
      public static Byte ADR_UPPER_RANGE_LOW8 = 2;
      public static Byte ADR_UPPER_RANGE_HIGH8 = 3;
      public static Byte ADR_END_ADC_LOW8 = 4;
      public static Byte ADR_END_ADC_HIGH8 = 5;
      public static Byte ADR_OFFSET_ADC_LOW8 = 6;
      public static Byte ADR_OFFSET_ADC_HIGH8 = 7;
      public static Byte ADR_UNIT = 8;
      public static Byte ADR_DECIMALPOINT = 9;
      public static Byte ADR_SERIAL_NUMBER_LOW8 = 10;
      public static Byte ADR_SERIAL_NUMBER_MIDL8 = 11;
      public static Byte ADR_SERIAL_NUMBER_MIDH8 = 12;
      public static Byte ADR_SERIAL_NUMBER_HIGH8 = 13;
      public static Byte ADR_FIRMWARE_LOW8 = 14;
      public static Byte ADR_FIRMWARE_HIGH8 = 15;
      public static Byte ADR_SW_OFF = 16;
      public static Byte ADR_USER_OFFSET_ADC_LOW8 = 17;
      public static Byte ADR_USER_OFFSET_ADC_HIGH8 = 18;
      public static Byte ADR_USER_END_ADC_LOW8 = 19;
      public static Byte ADR_USER_END_ADC_HIGH8 = 20;

      /// <summary>
      /// The read methods check this after each cell; a negative value makes them return early.
      /// </summary>
      private int comError;

      //constructor
      public ClassDm10()
        {
        }

        //write byte to eeprom
        public void WriteByteToEeprom(Byte spezAddress, Byte spezData)
        {
            // The frame layout is command, length 2, address, data, CRC. The reply is parsed but
            // not used; a missing reply surfaces only as an exception from SendCommand.
            Byte[] requestFrame = new Byte[5];
            requestFrame[0] = WR_BYTE_INT_EEPROM;
            requestFrame[1] = 2;
            requestFrame[2] = spezAddress;
            requestFrame[3] = spezData;
            // For example, address 8 with data 3 gives a CRC of 2^2^8^3 = 11.
            requestFrame[4] = CalcCrc(requestFrame);

            LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
            commandFrame = (LowLevelCommand)SendCommand(commandFrame);
        }

        //read byte from eeprom
        public byte ReadByteFromEeprom(Byte spezAddress)
        {
            // The frame layout is command, length 1, address, CRC; for address 10 the CRC is
            // 1^1^10 = 10.
            Byte[] requestFrame = new Byte[4];
            requestFrame[0] = RD_BYTE_INT_EEPROM;
            requestFrame[1] = 1;
            requestFrame[2] = spezAddress;
            requestFrame[3] = CalcCrc(requestFrame);

            LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
            commandFrame = (LowLevelCommand)SendCommand(commandFrame);
            return commandFrame.Data[1];
        }

        //Device functions ***********************************************
        //write serial number
        public void WriteSerialNumber(UInt32 spezSerialNumber)
        {
            // For example, 0x00012345 becomes 0x45, 0x23, 0x01, 0x00 on a little-endian host,
            // written to cells 10 to 13. Each byte is its own round trip, so an exception partway
            // leaves the earlier cells already written.
            Byte[] int32Value = BitConverter.GetBytes(spezSerialNumber);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_LOW8, int32Value[0]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDL8, int32Value[1]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDH8, int32Value[2]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_HIGH8, int32Value[3]);
        }

        //write lower range
        public void WriteLowerRange(Int16 spezLowerRange)
        {
            // The value is signed: -100 is 0xFF9C, so 0x9C goes to cell 0 and 0xFF to cell 1.
            Byte[] int16Value = BitConverter.GetBytes(spezLowerRange);
            WriteByteToEeprom(ADR_LOWER_RANGE_LOW8, int16Value[0]);
            WriteByteToEeprom(ADR_LOWER_RANGE_HIGH8, int16Value[1]);
        }

        //write upper range
        public void WriteUpperRange(Int16 spezUpperRange)
        {
            Byte[] int16Value = BitConverter.GetBytes(spezUpperRange);
            WriteByteToEeprom(ADR_UPPER_RANGE_LOW8, int16Value[0]);
            WriteByteToEeprom(ADR_UPPER_RANGE_HIGH8, int16Value[1]);
        }

        //write decimalpoint
        public void WriteDecimalpoint(Byte spezDecimalpoint)
        {
            WriteByteToEeprom(ADR_DECIMALPOINT, spezDecimalpoint);
        }

        //write offset adc
        public void WriteOffsetAdc(UInt16 spezAdcValue)
        {
            Byte[] int16Value = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_OFFSET_ADC_LOW8, int16Value[0]);
            WriteByteToEeprom(ADR_OFFSET_ADC_HIGH8, int16Value[1]);
        }

        //write end adc
        public void WriteEndAdc(UInt16 spezAdcValue)
        {
            Byte[] int16Value = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_END_ADC_LOW8, int16Value[0]);
            WriteByteToEeprom(ADR_END_ADC_HIGH8, int16Value[1]);
        }

        //write unit
        public void WriteUnit(Byte spezUnit)
        {
            WriteByteToEeprom(ADR_UNIT, spezUnit);
        }

        //read serial number
        public UInt32 ReadSerialNumber()
        {
            // The bytes are reassembled in the same low-to-high order the write used; a failed
            // check returns 0.
            Byte[] int32Value = new Byte[4];

            int32Value[0] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_LOW8); 
            if (comError < 0)
            {
                return 0;
            }
            int32Value[1] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDL8); 
            if (comError < 0)
            {
                return 0;
            }
            int32Value[2] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDH8); 
            if (comError < 0)
            {
                return 0;
            }
            int32Value[3] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_HIGH8); 
            if (comError < 0)
            {
                return 0;
            }
            return BitConverter.ToUInt32(int32Value, 0);
        }

        //read lower range
        public Int16 ReadLowerRange()
        {
            // The array has 4 bytes, but ToInt16 reads only the first two; the error path returns
            // 0.
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_LOWER_RANGE_LOW8);
            if (comError < 0)
            {
                return 0;
            }
            int16Value[1] = ReadByteFromEeprom(ADR_LOWER_RANGE_HIGH8); 
            if (comError < 0)
            {
                return 0;
            }
            return BitConverter.ToInt16(int16Value, 0);
        }

        //read upper range
        public Int16 ReadUpperRange()
        {
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_UPPER_RANGE_LOW8); 
            if (comError < 0)
            {
                // Unlike ReadLowerRange, this error path returns comError itself cast to Int16
                // rather than 0.
                return (Int16)comError;
            }
            int16Value[1] = ReadByteFromEeprom(ADR_UPPER_RANGE_HIGH8);
            if (comError < 0)
            {
                return (Int16)comError;
            }
            return BitConverter.ToInt16(int16Value, 0);
        }

        //read decimalpoint
        public Int16 ReadDecimalpoint()
        {
            // Only byte 0 is filled and byte 1 stays 0, so the result is the cell value from 0 to
            // 255.
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_DECIMALPOINT); 
            if (comError < 0)
            {
                return (Int16)comError;
            }
            return BitConverter.ToInt16(int16Value, 0);
        }

        //read offset adc
        public UInt16 ReadOffsetAdc()
        {
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_OFFSET_ADC_LOW8); 
            if (comError < 0)
            {
                // A negative comError wraps when cast to UInt16, so -1 comes back as 65535.
                return (UInt16)comError;
            }
            int16Value[1] = ReadByteFromEeprom(ADR_OFFSET_ADC_HIGH8); 
            if (comError < 0)
            {
                return (UInt16)comError;
            }
            return BitConverter.ToUInt16(int16Value, 0);
        }

        //read end adc
        public UInt16 ReadEndAdc()
        {
            // This is assembled the same way as ReadOffsetAdc, and its error path wraps the same
            // way.
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_END_ADC_LOW8); 
            if (comError < 0)
            {
                return (UInt16)comError;
            }
            int16Value[1] = ReadByteFromEeprom(ADR_END_ADC_HIGH8); 
            if (comError < 0)
            {
                return (UInt16)comError;
            }
            return BitConverter.ToUInt16(int16Value, 0);
        }

        //read unit
        public Int16 ReadUnit()
        {
            // As with ReadDecimalpoint, the high byte stays 0, so the result is from 0 to 255.
            Byte[] int16Value = new Byte[4];

            int16Value[0] = ReadByteFromEeprom(ADR_UNIT); 
            if (comError < 0)
            {
                return (Int16)comError;
            }
            return BitConverter.ToInt16(int16Value, 0);
        }

        //read adc
        public UInt16 ReadAdcPressure()
        {
            // The CRC is computed inline the same way CalcCrc does it. Byte 2 stays 0, so the
            // frame is 3, 1, 0, 2.
            Byte index = 0;
            Byte[] requestFrame = new Byte[4];
            requestFrame[0] = READ_ADC;
            requestFrame[1] = 1;
            index = requestFrame[0];
            for (int i = 1; i < (2 + requestFrame[1]); i++)
            {
                index ^= requestFrame[i];
            }
            requestFrame[3] = index;

            LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
            commandFrame = (LowLevelCommand)SendCommand(commandFrame);

            // The first two reply data bytes are read as an unsigned 16-bit value, low byte first.
            return BitConverter.ToUInt16(commandFrame.Data.ToArray(), 0);
        }

      //test read float
      public float TestReadFloat()
      {
        // The frame sent is 6, 1, 0, 7; the first four reply data bytes are read as a float.
        Byte[] requestFrame = new Byte[4];
        requestFrame[0] = TEST_READ_FLOAT;
        requestFrame[1] = 1;
        requestFrame[2] = 0;
        requestFrame[3] = CalcCrc(requestFrame);

        LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
        commandFrame = (LowLevelCommand)SendCommand(commandFrame);

        return BitConverter.ToSingle(commandFrame.Data.ToArray(), 0);
      } 

        //reset device
        public void Reset()
        {
            // The length byte is 0, so the CRC uses bytes 0 and 1 only; all four bytes are sent:
            // 4, 0, 0, 4.
            Byte index = 0;
            Byte[] requestFrame = new Byte[4];
            requestFrame[0] = RESET;
            requestFrame[1] = 0;
            index = requestFrame[0];
            index ^= requestFrame[1];
            requestFrame[3] = index;

            LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
            commandFrame = (LowLevelCommand)SendCommand(commandFrame);
        }

        //read firmware version
        public string ReadFirmwareVersion()
        {
            // The frame sent is 5, 1, 0, 4.
            Byte index = 0;
            Byte[] requestFrame = new Byte[4];
            String firmwareVersion = "";

            requestFrame[0] = READ_FIRMWARE_VERSION;
            requestFrame[1] = 1;
            index = requestFrame[0];
            for (int i = 1; i < (2 + requestFrame[1]); i++)
            {
                index ^= requestFrame[i];
            }
            requestFrame[3] = index;

            LowLevelCommand commandFrame = new LowLevelCommand(requestFrame);
            commandFrame = (LowLevelCommand)SendCommand(commandFrame);

            // BitConverter prints hex pairs joined by dashes. The last pair and its dash are
            // dropped, and the remaining dashes become dots; for example, data {0x01, 0x02, 0x0A}
            // becomes "Rev. 01-02-0A", then "Rev. 01-02", then "Rev. 01.02".
            firmwareVersion = "Rev. ";
            firmwareVersion += BitConverter.ToString(commandFrame.Data.ToArray(), 0);
            firmwareVersion = firmwareVersion.Remove(firmwareVersion.Length - 3);
            firmwareVersion = firmwareVersion.Replace("-", ".");
            return firmwareVersion;
        }
    }
}
