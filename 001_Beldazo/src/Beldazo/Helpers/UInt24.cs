using System;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Structure to represent an unsigned 24-bit number using uint
    /// for internal storage. It holds information form the device's
    /// commands
    /// </summary>
    internal struct UInt24
    {
        /// <summary>
        /// value is always hi&lt;&lt;16 | mid&lt;&lt;8 | lo, so the range is 0 to 16777215 (2^24 -
        /// 1).
        /// </summary>
        uint value;         //Actual value of the UInt24
        byte lowByte;       //Least significant byte
        byte midByte;       //Middle significant byte
        byte highByte;      //Most significant byte

        /// <summary>
        /// Least significant bytes of UInt24.
        /// </summary>
        public byte LowByte
        {
            get
            {
                return lowByte;
            }
        }
        /// <summary>
        /// Middle significant bytes of UInt24.
        /// </summary>
        public byte MidByte
        {
            get
            {
                return midByte;
            }
        }
        /// <summary>
        /// Most significant bytes of UInt24.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return highByte;
            }
        }

        /// <summary>
        /// Constructor of unsigned 24-bit integer structure (lowest byte first).
        /// </summary>
        /// <param name="spezLowByte">
        /// The low byte of the integer.
        /// </param>
        /// <param name="spezMidByte">
        /// The mid byte of the integer.
        /// </param>
        /// <param name="spezHighByte">
        /// The high byte of the integer.
        /// </param>
        public UInt24(byte spezLowByte, byte spezMidByte, byte spezHighByte)
        {
            uint bits = 0;
            this.lowByte = spezLowByte;
            this.midByte = spezMidByte;
            this.highByte = spezHighByte;

            // Builds the high byte first: bytes lo=0x34, mid=0x12, hi=0x01 give 0x011234 = 70196.
            bits = spezHighByte;
            bits <<= 8;
            bits |= this.midByte;
            bits <<= 8;
            bits |= this.lowByte;
            this.value = bits;
        }

        /// <summary>
        /// Constructor of unsigned 24-bit integer structure.
        /// </summary>
        /// <param name="spezValue">
        /// The 32-bit value that makes up the 24-bit number.
        /// </param>
        public UInt24(uint spezValue)
        {
            // Rejects values above 24 bits instead of silently cutting off the high byte.
            if (spezValue > 16777215)
            {
                throw new Exception("Value out of 24 bit limits!");
            }

            this.value = spezValue;
            this.lowByte = (byte)(spezValue & 0xff);
            spezValue >>= 8;
            this.midByte = (byte)(spezValue & 0xff);
            spezValue >>= 8;
            this.highByte = (byte)(spezValue & 0xff);
        }

        /// <summary>
        /// Returns the low byte first, the same order as the byte constructor, so bytes round-trip.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] res = new byte[3];

            res[0] = this.lowByte;
            res[1] = this.midByte;
            res[2] = this.highByte;

            return res;
        }

        /// <summary>
        /// Implicit conversion definition: conversion from int to UInt24.
        /// </summary>
        public static implicit operator UInt24(int spezValue)
        {
            uint u;

            // A negative int wraps to a large uint and is then rejected by the range check.
            u = (uint)spezValue;
            return new UInt24(u);
        }

        /// <summary>
        /// Implicit conversion definition: UInt16 to UInt24.
        /// </summary>
        public static implicit operator UInt24(ushort spezValue)
        {
            return new UInt24(spezValue);
        }
        /// <summary>
        /// Implicit conversion definition: UInt32 to UInt24.
        /// </summary>
        public static implicit operator UInt24(uint spezValue)
        {
            return new UInt24(spezValue);
        }
        /// <summary>
        /// Explicit conversion definition: UInt24 to double.
        /// </summary>
        public static explicit operator double(UInt24 uint24Value)
        {
            return uint24Value.value;
        }

        /// <summary>
        /// Multiplication operator definition for UInt24.
        /// </summary>
        public static UInt24 operator *(UInt24 value1, UInt24 value2)
        {
            ulong resp;

            resp = (uint)(double)value1;
            // The product is computed in 64 bits, so one above 2^32 is still caught by the 24-bit
            // check. For example, 65536 * 65536 gives 2^32 and throws.
            resp *= (uint)(double)value2;
            if (resp > 16777215)
            {
                throw new Exception("Value out of 24 bit limits!");
            }
            return (UInt24)(uint)resp;
        }
        /// <summary>
        /// Additin operator definition for Uint24.
        /// </summary>
        public static UInt24 operator +(UInt24 value1, UInt24 value2)
        {
            uint resp;

            resp = (uint)(double)value1;
            // The sum of two values of 24 bits or fewer fits into a uint, so this check always
            // catches overflow.
            resp += (uint)(double)value2;
            if (resp > 16777215)
            {
                throw new Exception("Value out of 24 bit limits!");
            }
            return (UInt24)resp;
        }
        //End Operator Overloading
    }
}
