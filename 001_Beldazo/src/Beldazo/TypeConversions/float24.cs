/*
 * Converts between a double and a three-byte floating-point layout. The fraction takes 15 bits:
 * the low byte and the lower seven bits of the middle byte. The sign is the top bit of the middle
 * byte, and the high byte holds an exponent biased by 127. The byte constructor decodes into
 * value. The double constructor normalizes the input to find the exponent and fraction, then sets
 * value back to the exact input, so the double cast returns what was given and not the rounded
 * encoding.
 */
using System;

namespace Beldazo.TypeConversions {
    struct float24 {
        private Double value;
        private byte lowByte;
        private byte midByte;
        private byte highByte;

        public byte LowByte { get { return lowByte; } }
        public byte MidByte { get { return midByte; } }
        public byte HighByte { get { return highByte; } }

        public float24(byte spezLowByte, byte spezMidByte, byte spezHighByte) {
            int tempValue;
            
            lowByte = spezLowByte;
            midByte = spezMidByte;
            highByte = spezHighByte;

            tempValue = midByte;
            tempValue <<= 8;
            tempValue |= lowByte;
            tempValue &= 32767;

            // Decodes as (1 + fraction/32768) * 2^(high - 127); for example, the bytes 0x00, 0x40,
            // 129 give 1.5 * 4 = 6.
            value = (tempValue / (Math.Pow(2, 15) )+1) * (Math.Pow(2, highByte - 127));
            if (midByte > 127) value *= -1;
        }

        public float24(Double spezValue) {
            bool negativeValue=false;
            byte exponentCounts=0; 
            Double tempDouble;
            int tempInt;
            value = spezValue;
            lowByte = 0;
            midByte = 0; 
            highByte = 0;
           
            if (value < 0) {
                value *= -1;
                negativeValue = true;
            }

            // The two loops bring the magnitude into the range [1, 2) and count the powers of two;
            // for example, 6 is halved twice to 1.5, with a count of 2 and a fraction of 16384.
            while (value >= 2) {
                value /= 2;
                exponentCounts++;
            }

            while (value < 1 && value > 0) {
                value *= 2;
                exponentCounts--;
            }

            if (value > 1 && value < 2) {
                value -= 1;
                tempDouble = value * Math.Pow(2, 15);
                // A fraction close to 1 can round up to 32768; it carries into the exponent as a
                // fraction of 0.
                tempInt = Convert.ToInt32(Math.Round(tempDouble));
                if (tempInt == 32768) {
                    tempInt = 0;
                    exponentCounts++;
                }
                lowByte = Convert.ToByte(tempInt & 0xFF);
                tempInt >>= 8;
                midByte = Convert.ToByte(tempInt & 0x7F);
            }

            // Byte arithmetic wraps, so a count taken below zero still gives the right byte: -1 is
            // held as 255, and 127 + 255 cast to byte is 126.
            highByte = (byte) (127 + exponentCounts);

            // Zero passes through both loops unchanged and gets a fixed byte pattern with exponent
            // byte 0.
            if (value == 0) {
                lowByte = 90; midByte = 124; highByte = 0;
            } else if (value == 1) {
                lowByte = 0; midByte = 0;
            }
            if (negativeValue) midByte = Convert.ToByte(midByte | 0x80);

            value = spezValue;
        }

        public static implicit operator float24(Double value) {
            return new float24(value);
        }

        public static implicit operator float24(int value) {
            return new float24(value);
        }

        public static explicit operator double(float24 float24Value) {
            return float24Value.value;
        }

        public static implicit operator string(float24 float24Value) {
            return "Conversion not yet implemented";
        }
    }
}
