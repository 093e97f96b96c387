/*
 * Represents an unsigned 24-bit value, kept both as a UInt32 and as three bytes in low-to-high
 * order. Each constructor fills all four fields. The numeric conversions go through the UInt32
 * constructor, and the arithmetic operators read the value back through the explicit double cast,
 * check the 24-bit limit and build a new instance.
 */
using System;

namespace Beldazo.TypeConversions {
    struct UInt24 {
        private UInt32 value;
        private byte lowByte;
        private byte midByte;
        private byte highByte;
        
        public byte LowByte { get { return lowByte; } }
        public byte MidByte { get { return midByte; } }
        public byte HighByte { get { return highByte; } }

        /// <summary>
        /// Assembles the value with the high byte first, so the bytes 0x56, 0x34, 0x12 give
        /// 0x123456.
        /// </summary>
        public UInt24(byte spezLowByte, byte spezMidByte, byte spezHighByte) {
            UInt32 tempValue = 0;
            lowByte = spezLowByte;
            midByte = spezMidByte;
            highByte = spezHighByte;
            
            tempValue = spezHighByte;
            tempValue <<= 8;
            tempValue |= midByte;
            tempValue <<= 8;
            tempValue |= lowByte;

            value = tempValue;
        }

        public UInt24(UInt32 spezValue) {
            // Anything above 0xFFFFFF throws, so a constructed value always fits in the three
            // bytes.
            if (spezValue > 0x00FFFFFF) { 
              throw new Exception("Value out of 24 bit limits!");
            } else {
              this.value = spezValue;
              lowByte = (byte) (spezValue & 0xFF);
              spezValue >>= 8;
              midByte = (byte) (spezValue & 0xFF);
              spezValue >>= 8;
              highByte = (byte) (spezValue & 0xFF);
            }
        }

        /// <summary>
        /// Returns a new array on each call, in the same low-to-high order the byte constructor
        /// takes, so passing the output back to that constructor rebuilds the value.
        /// </summary>
        public byte[] GetBytes() {
          byte[] returnValue = new byte[3];

          returnValue[0] = lowByte;
          returnValue[1] = midByte;
          returnValue[2] = highByte;

          return returnValue;
        }

        /// <summary>
        /// A negative int becomes a large UInt32 here; for example, -1 becomes 0xFFFFFFFF, so the
        /// constructor throws.
        /// </summary>
        public static implicit operator UInt24(int value) {
            return new UInt24((UInt32) value);
        }
        
        public static implicit operator UInt24(UInt16 value) {
            return new UInt24(value);
        }

        public static implicit operator UInt24(UInt32 value) {
            return new UInt24(value);
        }

        public static explicit operator double(UInt24 uint24Value) {
            return uint24Value.value;
        }

        public static UInt24 operator *(UInt24 value1, UInt24 value2) {
            // The product is formed in UInt64 because two 24-bit factors can reach about 2^48,
            // which would wrap in UInt32 before the limit check.
            UInt64 tempValue = (UInt32)(double) value1;
            tempValue *= (UInt32) (double) value2;
            if (tempValue > 0x00FFFFFF) {
                throw new Exception("Value out of 24 bit limits!");
            }

            return (UInt24) (UInt32) tempValue;
        }

        public static UInt24 operator +(UInt24 value1, UInt24 value2) {
            // UInt32 is wide enough here because the largest sum, 0xFFFFFF + 0xFFFFFF = 0x1FFFFFE,
            // cannot wrap, so the check sees the true sum.
            UInt32 tempValue = (UInt32)(double)value1;
            tempValue += (UInt32)(double)value2;
            if (tempValue > 0x00FFFFFF) {
                throw new Exception("Value out of 24 bit limits!");
            }

            return (UInt24)tempValue;
        }
    }
}
