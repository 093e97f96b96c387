/*
 * Talks to the device through the inherited SendCommand, assembling each frame by hand as command
 * byte, payload length, payload and checksum, then wrapping the bytes in a LowLevelCommand.
 * Calibration and identity values sit in device EEPROM one byte per address. Multi-byte values are
 * therefore split with BitConverter and sent as one write frame per byte, with BitConverter's
 * first byte going to the lower address. Most EEPROM reads reverse this byte by byte, checking
 * comError after each transfer. The float24 helpers store a 24-bit float across three consecutive
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Beldazo.Dataframes;
using Beldazo.PressureDevices;
using Beldazo.TypeConversions;
using Dmu;

namespace Dps200
{
    public class ClassDps200 : ClassCommunicationDevice
    {
        // COMMANDS - Communications mit dem SE42
        public static Byte RD_BYTE_INT_EEPROM  = 0x01;
        public static Byte WR_BYTE_INT_EEPROM  = 0x02;
        public static Byte READ_ADC            = 0x03;
        public static Byte RESET               = 0x04;
        public static Byte READ_FIRMWARE_VERSION = 0x05;
        public static Byte SET_PWM_STATE       = 0x06;
        public static Byte TEST_READ_FLOAT = 0x07;
        // EEPROM ADRESEN
        public static Byte ADR_LOWER_RANGE_LOW8         = 0x00;
        public static Byte ADR_LOWER_RANGE_HIGH8        = 0x01;
        public static Byte ADR_UPPER_RANGE_LOW8         = 0x02;
        public static Byte ADR_UPPER_RANGE_HIGH8        = 0x03;
        public static Byte ADR_END_ADC_LOW8             = 0x04;
        public static Byte ADR_END_ADC_HIGH8            = 0x05;
        public static Byte ADR_OFFSET_ADC_LOW8          = 0x06;
        public static Byte ADR_OFFSET_ADC_HIGH8         = 0x07;
        public static Byte ADR_UNIT                     = 0x08;
        public static Byte ADR_DECIMALPOINT             = 0x09;
        public static Byte ADR_SERIAL_NUMBER_LOW8       = 0x0A;
        public static Byte ADR_SERIAL_NUMBER_MIDL8      = 0x0B;
        public static Byte ADR_SERIAL_NUMBER_MIDH8      = 0x0C;
        public static Byte ADR_SERIAL_NUMBER_HIGH8      = 0x0D;    
        /// <summary>
        /// PWM correction values take three bytes each, matching the three consecutive addresses
        /// that WriteFloat24 and ReadFloat24 touch.
        /// </summary>
        public static Byte ADR_PWM_CORR1_LOW8           = 0x16;
        public static Byte ADR_PWM_CORR1_MID8           = 0x17;
        public static Byte ADR_PWM_CORR1_HIGH8          = 0x18;
        public static Byte ADR_PWM_CORR2_LOW8           = 0x19;
        public static Byte ADR_PWM_CORR2_MID8           = 0x1A;
        public static Byte ADR_PWM_CORR2_HIGH8          = 0x1B;
               
        /// <summary>
        /// A negative value means a failed transfer; the read methods test it after each EEPROM
        /// read and return early.
        /// </summary>
        private int comError;

        public ClassDps200()
        {} 

        /// <summary>
        /// Frame: 0x02 (the value of WR_BYTE_INT_EEPROM), length 2, address, value, then the
        /// checksum from the inherited CalcCrc over the array.
        /// </summary>
        public void WriteByteToEeprom(Byte spezAddress, Byte spezData)
        {
            Byte[] commandContent = new  Byte[5];
            commandContent[0] = 0x02;
            commandContent[1] = 2;
            commandContent[2] = spezAddress;
            commandContent[3] = spezData;
            commandContent[4] = CalcCrc(commandContent);
            LowLevelCommand command = new LowLevelCommand(commandContent);
            // SendCommand returns a Command, and the cast throws if the reply is not a
            // LowLevelCommand.
            command = (LowLevelCommand)SendCommand(command);
        }        
        /// <summary>
        /// Sends the address as the only payload byte and returns payload byte 1 of the reply, so
        /// the reply must carry at least two payload bytes.
        /// </summary>
        public Byte ReadByteFromEeprom(Byte spezAddress)
        {
            /*
             DPS200 - ReadByteFromEeprom
             Protokoll Buffer erstellen.
             Buffer-> CRC 
             Buffer-> SendCommand
             */

            Byte[] commandContent = new Byte[4];
            commandContent[0] = RD_BYTE_INT_EEPROM;
            commandContent[1] = 1;
            commandContent[2] = spezAddress;
            commandContent[3] = CalcCrc(commandContent);
            LowLevelCommand command = new LowLevelCommand(commandContent);
            command = (LowLevelCommand)SendCommand(command);
            return command.Data[1];
        }        
        
        /// <summary>
        /// Example: on a little-endian host, 0x12345678 is written as 0x78, 0x56, 0x34, 0x12 to
        /// addresses 0x0A to 0x0D, in four separate frames.
        /// </summary>
        public void WriteSerialNumber(UInt32 spezSerialNumber)
        {
            Byte[] numberBytes = BitConverter.GetBytes(spezSerialNumber);

            WriteByteToEeprom(ADR_SERIAL_NUMBER_LOW8, numberBytes[0]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDL8, numberBytes[1]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDH8, numberBytes[2]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_HIGH8, numberBytes[3]);
        }          
        /// <summary>
        /// Limits are signed 16-bit values, so negative range ends survive the round trip through
        /// the read methods.
        /// </summary>
        public void WriteLowerRange(Int16 spezLowerRange)
        {
            Byte[] numberBytes = BitConverter.GetBytes(spezLowerRange);
            WriteByteToEeprom(ADR_LOWER_RANGE_LOW8, numberBytes[0]);
            WriteByteToEeprom(ADR_LOWER_RANGE_HIGH8, numberBytes[1]);
        }        
        public void WriteUpperRange(Int16 spezUpperRange)
        {
            Byte[] numberBytes = BitConverter.GetBytes(spezUpperRange);
            WriteByteToEeprom(ADR_UPPER_RANGE_LOW8, numberBytes[0]);
            WriteByteToEeprom(ADR_UPPER_RANGE_HIGH8, numberBytes[1]);
        }        
        public void WriteDecimalpoint(Byte spezDecimalpoint)
        {
            WriteByteToEeprom(ADR_DECIMALPOINT, spezDecimalpoint);
        }
        public void WriteOffsetAdc(UInt16 spezAdcValue)
        {
            Byte[] numberBytes = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_OFFSET_ADC_LOW8, numberBytes[0]);
            WriteByteToEeprom(ADR_OFFSET_ADC_HIGH8, numberBytes[1]);
        }        
        public void WriteEndAdc(UInt16 spezAdcValue)
        {
            Byte[] numberBytes = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_END_ADC_LOW8, numberBytes[0]);
            WriteByteToEeprom(ADR_END_ADC_HIGH8, numberBytes[1]);
        }
        public void WriteUnit(Byte spezUnit)
        {
            WriteByteToEeprom(ADR_UNIT, spezUnit);   
        }
              
        /// <summary>
        /// An error returns 0, which reads the same as a stored serial number of 0.
        /// </summary>
        public UInt32 ReadSerialNumber()
        {
            byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_LOW8);
            if (comError < 0) return 0x00;
            numberBytes[1] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDL8);
            if (comError < 0) return 0x00;
            numberBytes[2] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDH8);
            if (comError < 0) return 0x00;
            numberBytes[3] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_HIGH8);
            if (comError < 0) return 0x00;

            // Bytes come back in the order they were written, so on the same host the value
            // round-trips.
            return BitConverter.ToUInt32(numberBytes, 0);
        }        
        /// <summary>
        /// Returns 0 on error, whereas ReadUpperRange and the reads after it return comError cast
        /// to their result type.
        /// </summary>
        public Int16 ReadLowerRange()
        {
            Byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_LOWER_RANGE_LOW8);
            if (comError < 0) return 0x00;
            numberBytes[1] = ReadByteFromEeprom(ADR_LOWER_RANGE_HIGH8);
            if (comError < 0) return 0x00;
            
            return BitConverter.ToInt16(numberBytes, 0);
        }        
        public Int16 ReadUpperRange()
        {
            Byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_UPPER_RANGE_LOW8);
            if (comError < 0) return (Int16)comError;
            numberBytes[1] = ReadByteFromEeprom(ADR_UPPER_RANGE_HIGH8);
            if (comError < 0) return (Int16)comError;
            
            return BitConverter.ToInt16(numberBytes, 0);
        }        
        public Int16 ReadDecimalpoint()
        {
            Byte[] numberBytes = new byte[4];
            
            // Only the low byte is filled, so on a little-endian host ToInt16 returns the stored
            // byte, 0 to 255.
            numberBytes[0] = ReadByteFromEeprom(ADR_DECIMALPOINT);
            if (comError < 0) return (Int16)comError;
            
            return BitConverter.ToInt16(numberBytes, 0);            
        }        
        public UInt16 ReadOffsetAdc()
        {
            Byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_OFFSET_ADC_LOW8);
            // A negative comError wraps when cast to UInt16: -1 comes back as 65535, the same as a
            // real reading of that value.
            if (comError < 0) return (UInt16)comError;
            numberBytes[1] = ReadByteFromEeprom(ADR_OFFSET_ADC_HIGH8);
            if (comError < 0) return (UInt16)comError;

            return BitConverter.ToUInt16(numberBytes, 0);
        }        
        public UInt16 ReadEndAdc()
        {
            Byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_END_ADC_LOW8);
            if (comError < 0) return (UInt16)comError;
            numberBytes[1] = ReadByteFromEeprom(ADR_END_ADC_HIGH8);
            if (comError < 0) return (UInt16)comError;
            
            return BitConverter.ToUInt16(numberBytes, 0);
        }        
        public Int16 ReadUnit()
        {
            Byte[] numberBytes = new byte[4];

            numberBytes[0] = ReadByteFromEeprom(ADR_UNIT);
            if (comError < 0) return (Int16)comError;

            return BitConverter.ToInt16(numberBytes, 0);
        }
        
        /// <summary>
        /// The checksum is computed inline over bytes 0 to 1 + length: 0x03 ^ 0x01 ^ 0x00 = 0x02.
        /// </summary>
        public UInt16 ReadAdcPressure()
        {
            Byte crc = 0;

            Byte[] commandContent = new Byte[4];
            commandContent[0] = READ_ADC;
            commandContent[1] = 1;
            commandContent[2] = 0;
            crc  = commandContent[0];
            for(int i =1; i < 2+commandContent[1]; i++)
            {
                crc ^= commandContent[i];
            }
            commandContent[3] = crc;

            LowLevelCommand command = new LowLevelCommand(commandContent); 
            command = (LowLevelCommand)SendCommand(command);
            
            // Reads the first two reply payload bytes in host order; BitConverter throws if fewer
            // than two are present.
            return BitConverter.ToUInt16(command.Data.ToArray(), 0);
        }   
     
        //Test
        public float TestReadFloat()
        {
            Byte[] commandContent = new Byte[4];
            commandContent[0] = TEST_READ_FLOAT;
            commandContent[1] = 1;
            commandContent[2] = 0;
            commandContent[3] = CalcCrc(commandContent);

            LowLevelCommand command = new LowLevelCommand(commandContent);
            command = (LowLevelCommand)SendCommand(command);
            
            // The reply must carry at least four payload bytes, which are read as a
            // single-precision float in host byte order.
            return BitConverter.ToSingle(command.Data.ToArray(), 0);
        }  
          
        /// <summary>
        /// Frame 0x04 0x00 0x04: with no payload the checksum equals the command byte, and no reply
        /// is awaited.
        /// </summary>
        public void Reset()
        {
            Byte crc = 0;

            Byte[] commandContent = new Byte[3];
            commandContent[0] = RESET;
            commandContent[1] = 0;

            crc = commandContent[0];
            crc ^= commandContent[1];
            commandContent[2] = crc;

            LowLevelCommand command = new LowLevelCommand(commandContent);
            SendCommandWithoutResponse(command);
        }

        /// <summary>
        /// The checksum covers the command, length and PWM status bytes, as in every other frame.
        /// </summary>
        public void SetPwmStatus(Byte spezPwmStatus)
        {
            Byte crc = 0;
            Byte[] commandContent = new Byte[4];
            commandContent[0] = SET_PWM_STATE;
            commandContent[1] = 1;
            commandContent[2] = spezPwmStatus;

            crc = commandContent[0];
            crc ^= commandContent[1];
            crc ^= commandContent[2];
            commandContent[3] = crc;

            LowLevelCommand command = new LowLevelCommand(commandContent);
            command = (LowLevelCommand)SendCommand(command);             
        }
        
        /// <summary>
        /// Low, mid and high bytes go to three consecutive addresses; for example,
        /// ADR_PWM_CORR1_LOW8 fills 0x16, 0x17 and 0x18. The byte address wraps from 0xFF to 0x00.
        /// </summary>
        public void WriteFloat24(double spezValue, byte spezAddress)
        {
            float24 spezFloat24 = (float24)spezValue;
            
            WriteByteToEeprom(spezAddress, spezFloat24.LowByte);
            spezAddress++;
            WriteByteToEeprom(spezAddress, spezFloat24.MidByte);
            spezAddress++;
            WriteByteToEeprom(spezAddress, spezFloat24.HighByte);
        }
        /// <summary>
        /// Reads the three addresses in the same low-mid-high order as WriteFloat24 and rebuilds
        /// the value through float24; comError is not consulted here.
        /// </summary>
        public double ReadFloat24(byte spezAddress)
        {
            byte lowByte;
            byte midByte;
            byte highByte;

            lowByte = ReadByteFromEeprom(spezAddress);
            spezAddress++;
            midByte = ReadByteFromEeprom(spezAddress);
            spezAddress++;
            highByte = ReadByteFromEeprom(spezAddress);

            float24 spezFloat24 = new float24(lowByte, midByte, highByte);
            
            return (double)spezFloat24;
        }

        public void WritePwmCorrection(
            double spezPercentA, 
            double spezPercentB, 
            double spezOutputA, 
            double spezOutputB)
        {
        }

        /// <summary>
        /// Payload byte 2 keeps its default of 0, so the frame is 0x05 0x01 0x00 with checksum 0x05
        /// ^ 0x01 ^ 0x00 = 0x04.
        /// </summary>
        public string ReadFirmwareVersion()
        {
            Byte crc = 0;
            Byte[] commandContent = new Byte[4];
            string sRetValue = "";

            commandContent[0] = READ_FIRMWARE_VERSION;
            commandContent[1] = 1;
            crc = commandContent[0];
            for (int i = 1; i < 2 + commandContent[1]; i++)
            {
                crc ^= commandContent[i];
            }
            commandContent[3] = crc;

            LowLevelCommand command = new LowLevelCommand(commandContent);
            command = (LowLevelCommand)SendCommand(command);

            sRetValue = "Rev. ";
            sRetValue += BitConverter.ToString(command.Data.ToArray());
            // Example: payload 01 02 03 gives "Rev. 01-02-03". Remove then cuts the last three
            // characters, the final payload byte and its dash, and Replace yields "Rev. 01.02".
            sRetValue = sRetValue.Remove(sRetValue.Length - 3);
            sRetValue = sRetValue.Replace("-", ".");

            return sRetValue;                 
        }
    }
}
