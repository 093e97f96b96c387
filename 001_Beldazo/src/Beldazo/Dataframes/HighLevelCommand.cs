/*
 * Builds high-level frames by wrapping a LowLevelCommand that each constructor creates with
 * command byte 0x81 (129). The high-level code travels as the first payload byte, followed by any
 * parameter bytes. Bytes added to Data are copied into the inner frame's Data by the ItemAdded and
 * ItemsAdded handlers, which first make sure the code leads the payload. The inner frame then
 * updates its own length byte and checksum. ToArray hands out that inner frame, and
 * ByteArrayToCommand splits a received frame back into CommandByte and Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Beldazo.TypeConversions;
using QUARANIA.EventList;

namespace Beldazo.Dataframes
{
    internal class HighLevelCommand : Command, ICommand
    {
        // Allgemein ///////////////////////////////////////////////////////////////
        
        //Bedeutung: Alle Kommandos, die nachfolgend definiert werden, müssen die Länge
        //           kleiner oder identisch mit dem Wert von MAX_FRAME_LENGTH haben.
        public const byte MAX_FRAME_LENGTH = 20;
        // Ziel: Ausbreitung der Protokolllänge reduzieren

        private LowLevelCommand lowLevelCommand;
        /// <summary>
        /// Changing CommandByte only updates this field, and the old code stays in the inner
        /// payload. The next added byte then makes the handlers insert the new code in front of it,
        /// because the first payload byte no longer matches.
        /// </summary>
        private Byte commandByte;
        public Byte CommandByte
        {
            get
            {
                return commandByte;
            }
            set
            {
                commandByte = value;
            }
        }

        /// <summary>
        /// Holds parameter bytes only; the command code lives in the inner frame's payload, not
        /// here.
        /// </summary>
        private EventList<Byte> data = new EventList<Byte>();
        public EventList<Byte> Data
        {

            get { return data; }
        }

        /// <summary>
        /// Command-only frame. For example, DeviceReset() yields 0x81 0x01 0x01 0x81: command,
        /// length 1, code, and the XOR of those three.
        /// </summary>
        public HighLevelCommand(byte spezHighLevelCommand)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.commandByte = spezHighLevelCommand;
            this.lowLevelCommand = new LowLevelCommand((byte)129);
            lowLevelCommand.Data.Add(this.commandByte);
        }
        /// <summary>
        /// Adds the code first when the inner payload is empty, then appends all new bytes in one
        /// AddRange, so the inner length byte grows by e.Count.
        /// </summary>
        private void data_ItemsAdded(object sender, EventArgsItemsAdded<byte> e)
        {
            if (this.lowLevelCommand.Data.Count > 0)
            {
                if (lowLevelCommand.Data[0] != CommandByte)
                {
                    lowLevelCommand.Data.Insert(0, commandByte);
                }
            }
            else
            {
                lowLevelCommand.Data.Add(commandByte);
            }

            this.lowLevelCommand.Data.AddRange(e.Items);
        }
        /// <summary>
        /// Single-byte counterpart of data_ItemsAdded. In the parameter constructors the first
        /// value added finds the inner payload empty, so the code goes in just ahead of it.
        /// </summary>
        private void data_ItemAdded(object sender, EventArgsItemAdded<byte> e)
        {
                        
            if (this.lowLevelCommand.Data.Count > 0)
            {
                if (lowLevelCommand.Data[0] != CommandByte)
                {
                    lowLevelCommand.Data.Insert(0, commandByte);
                }
            }
            else
            {
                lowLevelCommand.Data.Add(commandByte);
            }

            this.lowLevelCommand.Data.Add(e.Item);
        }
        /// <summary>
        /// Example: on a little-endian host, DeviceSetPassword(0x1234) adds 0x34 then 0x12, since
        /// BitConverter uses host order, giving 0x81 0x03 0x04 0x34 0x12 0xA0. The inner frame is
        /// created before these adds because the handlers write into it.
        /// </summary>
        public HighLevelCommand(Byte spezHighLevelCommand, UInt16 spezValue)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.lowLevelCommand = new LowLevelCommand((byte)129);
            this.commandByte = spezHighLevelCommand;

            this.data.Add(BitConverter.GetBytes(spezValue)[0]);
            this.data.Add(BitConverter.GetBytes(spezValue)[1]);
        }       
        public HighLevelCommand(Byte spezHighLevelCommand, byte spezValue)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.lowLevelCommand = new LowLevelCommand((byte)129);
            this.commandByte = spezHighLevelCommand;

            this.data.Add(spezValue);

        }
        public HighLevelCommand(Byte spezHighLevelCommand, Byte[] spezDataContent)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.lowLevelCommand = new LowLevelCommand((byte)129);
            this.commandByte = spezHighLevelCommand;
                      
            this.data.AddRange(spezDataContent);
        }            
        /// <summary>
        /// Returns the full inner wire frame, header and checksum included, not just Data.
        /// </summary>
        public byte[] ToArray()
        {
            return this.lowLevelCommand.ToArray();
        }
        public Command ToCommand()
        {
            return (this);
        }        
        /// <summary>
        /// Loads a received frame into the inner command, takes its first payload byte as
        /// CommandByte and copies the remaining DataLength - 1 payload bytes into Data. For
        /// example, 0x81 0x02 0x05 0x07 plus checksum gives code 0x05 and data 0x07.
        /// </summary>
        public Command ByteArrayToCommand(byte[] spezByteArray)
        {
            this.lowLevelCommand.ByteArrayToCommand(spezByteArray);

            this.commandByte = this.lowLevelCommand.Data[0];

            this.lowLevelCommand.Data.CopyTo(
                        1,
                        0,
                        this.lowLevelCommand.DataLength - 1,
                        this.data);
            return (this);
        }      

        /// High_Level_Comands ///////////////////////////////////////////////////////////////
        /// All possible commands
        /// 
        // Allgemeine Kommandos
        public static Byte DEVICE_RESET                    = 0x01;
        public static Byte DEVICE_READ_IDENTIFICATION      = 0x02;
        public static Byte DEVICE_READ_FIRMWARE            = 0x03;
        public static Byte DEVICE_SET_PASSWORD             = 0x04;
        public static Byte DEVICE_SET_WORKING_MODE         = 0x05;
        public static Byte DEVICE_READ_BYTES_FROM_EEPROM   = 0x06;
        public static Byte DEVICE_WRITE_BYTES_TO_EEPROM    = 0x07;
        public static Byte DEVICE_READ_BYTES_FROM_MODULE_EEPROM = 0x08;
        public static Byte DEVICE_WRITE_BYTES_TO_MODULE_EEPROM = 0x09;
        
        /// <summary>
        /// Pressure (0x1_) and temperature (0x2_) codes share their low nibbles: 0 ADC, 1 value, 2
        /// lower range, 3 upper range, 4 unit.
        /// </summary>
        public static Byte DEVICE_READ_PRESSURE_ADC = 0x10;
        public static Byte DEVICE_READ_PRESSURE_VALUE = 0x11;
        public static Byte DEVICE_READ_PRESSURE_LOWER_RANGE = 0x12;
        public static Byte DEVICE_READ_PRESSURE_UPPER_RANGE = 0x13;
        public static Byte DEVICE_READ_PRESSURE_UNIT = 0x14;
        public static Byte DEVICE_READ_PRESSURE_TYPE = 0x15;

        public static Byte DEVICE_READ_TEMPERATURE_ADC = 0x20;
        public static Byte DEVICE_READ_TEMPERATURE_VALUE = 0x21;
        public static Byte DEVICE_READ_TEMPERATURE_LOWER_RANGE = 0x22;
        public static Byte DEVICE_READ_TEMPERATURE_UPPER_RANGE = 0x23;
        public static Byte DEVICE_READ_TEMPERATURE_UNIT = 0x24;

        public static HighLevelCommand DeviceReset()
        {
            return new HighLevelCommand(DEVICE_RESET);
        }
        public static HighLevelCommand DeviceReadIdentification()
        {
            return new HighLevelCommand(DEVICE_READ_IDENTIFICATION);
        }
        public static HighLevelCommand DeviceReadFirmware()
        {
            return new HighLevelCommand(DEVICE_READ_FIRMWARE);
        }
        public static HighLevelCommand DeviceSetPassword(ushort spezPassword)
        {
            return new HighLevelCommand(DEVICE_SET_PASSWORD, spezPassword);
        }

    }
}
