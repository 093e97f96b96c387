using System;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Structure to represent a float number with 24 bits length,
    /// 15 bits mantisse, 8 bits exponent and 1 bit the sign
    /// </summary>
    internal struct float24
    {
        /// <summary>
        /// value keeps the decoded double. The bytes keep the device encoding: the exponent is in
        /// highByte with bias 127, the sign in the top bit of midByte, and the 15-bit fraction in
        /// mid and low.
        /// </summary>
        double value;
        byte lowByte;
        byte midByte;
        byte highByte;

        /// <summary>
        /// Least significant bytes of Float24.
        /// </summary>
        public byte LowByte
        {
            get
            {
                return lowByte;
            }
        }
        public byte MidByte
        {
            get
            {
                return midByte;
            }
        }
        public byte HighByte
        {
            get
            {
                return highByte;
            }
        }

        /// <summary>
        /// Constructor of float24 structure.
        /// </summary>
        /// <param name="spezLowByte">
        /// Low byte of value.
        /// </param>
        /// <param name="spezMidByte">
        /// Mid byte of value.
        /// </param>
        /// <param name="spezHighByte">
        /// High byte of value.
        /// </param>
        public float24(byte spezLowByte, byte spezMidByte, byte spezHighByte)
        {
            int i = 0;
            this.lowByte = spezLowByte;
            this.midByte = spezMidByte;
            this.highByte = spezHighByte;
            i = this.midByte;
            i <<= 8;
            i |= this.lowByte;
            // Masks out the sign bit, leaving the 15-bit fraction f.
            i &= 0x7FFF;
            // Value = (1 + f/32768) * 2^(exp-127). For example, f=16384 and exp=128 give 1.5 * 2 =
            // 3.
            this.value = ((double)i / Math.Pow(2, 15) + 1) * Math.Pow(2, this.highByte - 127);
            if (this.midByte > 127)
                this.value *= -1;
        }

        /// <summary>
        /// Constructor of float24 structure.
        /// </summary>
        public float24(double spezValue)
        {
            bool sign = false;
            byte exp = 0;
            double valTemp = 0;
            int valInt = 0;
            this.value = spezValue;
            this.lowByte = 0;
            this.midByte = 0;
            this.highByte = 0;
            if (this.value < 0)
            {
                this.value *= -1;
                sign = true;
            }
            // Normalises the value into [1,2) and counts the power of two: 6 becomes 1.5 with exp
            // 2.
            while (this.value >= 2)
            {
                this.value = this.value / 2;
                exp++;
            }
            // Zero skips this loop, because it would never reach 1.
            while (this.value < 1 && this.value > 0)
            {
                this.value = this.value * 2;
                exp--;
            }
            if (this.value > 1 && this.value < 2)
            {
                this.value = this.value - 1;
                valTemp = this.value * Math.Pow(2, 15);
                // The fraction is rounded. If it reaches 32768, it carries into the exponent as a
                // fraction of 0.
                valInt = Convert.ToInt32(Math.Round(valTemp));
                if (valInt == 32768)
                {
                    valInt = 0;
                    exp++;
                }
                this.lowByte = Convert.ToByte(valInt & 0xff);
                valInt = valInt >> 8;
                this.midByte = Convert.ToByte(valInt & 0x7f);
            }
            // Adds the bias 127: exp 2 becomes 129. An exponent below -127 or above 128 wraps in
            // the byte cast.
            this.highByte = (byte)(127 + exp);
            if (this.value == 0)
            {
                // Zero gets a fixed byte pattern instead of the normal encoding.
                this.lowByte = 90;
                this.midByte = 124;
                this.highByte = 0;
            }
            // Exact powers of two have a zero fraction, so their fraction bytes are cleared.
            if (this.value == 1)
            {
                this.lowByte = 0;
                this.midByte = 0;
                this.highByte = (byte)(127 + exp);
            }
            if (sign) this.midByte = Convert.ToByte(this.midByte | 0x80);
            // Keeps the input double, so the cast to double gives back the exact input and not the
            // rounded 24-bit value.
            this.value = spezValue;
        }

        /// <summary>
        /// Implicit conversion definition: conversion from double to float24.
        /// </summary>
        public static implicit operator float24(double value)
        {
            return new float24(value);
        }
        /// <summary>
        /// Implicit conversion definition: conversion from int to float24 structure.
        /// </summary>
        public static implicit operator float24(int value)
        {
            return new float24(value);
        }

        /// <summary>
        /// Explicit conversion definition: conversion from float24 to double.
        /// </summary>
        public static explicit operator double(float24 float24Value)
        {
            return float24Value.value;
        }

        /// <summary>
        /// Implicit conversion definition: convertion from float24 to string.
        /// </summary>
        public static implicit operator string(float24 float24Value)
        {
            return "Conversion not yet implemented";
        }
    }
}
