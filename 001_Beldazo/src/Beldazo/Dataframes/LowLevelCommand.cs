/*
 * Represents one frame laid out as command byte, payload length, payload and a trailing XOR
 * checksum, all kept in the inherited Buffer. The header and checksum properties read Buffer
 * directly. Data is a separate EventList whose add events splice new bytes in front of the
 * checksum, raise the length byte and recompute the checksum. Frames can also be built whole from
 * a command byte and payload, rewritten by EmbeddData, or loaded from received bytes, in which
 * case the payload is copied out into Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beldazo.TypeConversions;
using QUARANIA.EventList;

namespace Beldazo.Dataframes
{
    public class LowLevelCommand : BufferedCommand, ICommand
    {
        //Readonly properties;
        public Byte CommandByte
        {
            get
            {
                return Buffer[0];
            }
        }
        /// <summary>
        /// Counts payload bytes only, so a full frame is DataLength + 3 bytes.
        /// </summary>
        public Byte DataLength
        {
            get
            {
                return Buffer[1];
            }
        }      
        public Byte Crc
        {
            get
            {
                return Buffer[Buffer.Count - 1];
            }

        }
        private EventList<Byte> data = new EventList<Byte>();
        public EventList<Byte> Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Buffer must hold at least the command byte before Data is used, since the handlers index
        /// Buffer[1].
        /// </summary>
        public LowLevelCommand()
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
        }
        /// <summary>
        /// Example: 0x81 0x00 0x81 plus items 0x05 0x06 becomes 0x81 0x02 0x05 0x06 0x80. A buffer
        /// holding only the command byte first gets a zero length and a checksum slot, so the
        /// insert position is valid.
        /// </summary>
        private void data_ItemsAdded(object sender, EventArgsItemsAdded<byte> e)
        {
            if (this.Buffer.Count == 1)
            {
                this.Buffer.Add(0x00);
                this.Buffer.Add(this.CalcCrc());
            }
            
            // The byte cast wraps the length past 255, and e.Count must match the number of Items
            // or the header disagrees with the payload.
            this.Buffer[1] = (byte)(this.Buffer[1] + e.Count);
            this.Buffer.InsertRange(this.Buffer.Count - 1, e.Items);

            // RecalcCrc leaves out the last slot, so the stale checksum does not feed into the new
            // one.
            this.Buffer[this.Buffer.Count - 1] = this.RecalcCrc();
        }
        private void data_ItemAdded(object sender, EventArgsItemAdded<byte> e)
        {
            if (this.Buffer.Count == 1)
            {
                this.Buffer.Add(0x00);
                this.Buffer.Add(this.CalcCrc());
            }

            this.Buffer[1] = (byte)(this.Buffer[1] + 1);
            this.Buffer.Insert(this.Buffer.Count - 1, e.Item);
            
            this.Buffer[Buffer.Count - 1] = this.RecalcCrc();
        }
        public LowLevelCommand(Byte[] spezByteArray):base(spezByteArray)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
        }      
        public LowLevelCommand(ICommand spezICommand)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.Buffer.Clear();
            this.Buffer.AddRange(spezICommand.ToArray());
            this.Buffer.CopyTo(2, 0, this.Buffer[1], data);
        }
        /// <summary>
        /// Empty frame: XOR with a zero length leaves the command byte unchanged, so 0x81 gives
        /// 0x81 0x00 0x81.
        /// </summary>
        public LowLevelCommand(Byte spezCommandByte)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            this.Buffer.Clear();
            this.Buffer.Add(spezCommandByte);
            this.Buffer.Add(0x00);
            this.Buffer.Add(this.CalcCrc());
        }      
        /// <summary>
        /// Data is not filled here, so it starts empty although Buffer carries a payload; later
        /// adds to Data append after that payload.
        /// </summary>
        public LowLevelCommand(Byte spezCommand, Byte[] spezData)
        {
            data.ItemAdded += new EventHandler<EventArgsItemAdded<byte>>(data_ItemAdded);
            data.ItemsAdded += new EventHandler<EventArgsItemsAdded<byte>>(data_ItemsAdded);
            Buffer.Clear();
            Buffer.Add(spezCommand);
            Buffer.Add((byte)spezData.Length);
            for (int i = 0; i < spezData.Length; i++)
            {
                Buffer.Add(spezData[i]);
            }
            Buffer.Add(CalcCrc());
        }   
        /// <summary>
        /// Keeps only the command byte, then writes a new length, payload and checksum; Data is
        /// left unchanged.
        /// </summary>
        public void EmbeddData(Byte[] spezData)
        {
            Buffer.RemoveRange(1, this.Buffer.Count - 1);
            Buffer.Add((byte)spezData.Length);
            foreach (byte crrByte in spezData)
            {
                Buffer.Add(crrByte);
            }
            Buffer.Add(CalcCrc());
        }                    
        /// <summary>
        /// XORs every byte present; each caller runs it before the checksum slot exists.
        /// </summary>
        private Byte CalcCrc()
        {
            Byte bCrc = Buffer[0];

            for (int i = 1; i < Buffer.Count; i++)
            {
                bCrc ^= Buffer[i];
            }
            return bCrc;
        }            
        private Byte RecalcCrc()
        {
            Byte bCrc = Buffer[0];
            for (int i = 1; i < Buffer.Count - 1; i++)
            {
                bCrc ^= Buffer[i];
            }
            return bCrc;
        }
        public byte[] ToArray()
        {
            return this.Buffer.ToArray();
        }            
        public Command ToCommand()
        {
            return (this);
        }            
        /// <summary>
        /// Empty input leaves the frame as it was; otherwise the bytes replace Buffer without any
        /// length or checksum check.
        /// </summary>
        public Command ByteArrayToCommand(byte[] spezByteArray)
        {
            if (spezByteArray.Length > 0)
            {
                Buffer.Clear();
                foreach (byte currentByte in spezByteArray)
                {
                    Buffer.Add(currentByte);
                }
                Buffer.CopyTo(2, 0, Buffer[1], data);
            }
            return (this);
        }
    }                                       
    internal class TestCommand : LowLevelCommand
    {
        public TestCommand()
        {
        }
    }     
}
