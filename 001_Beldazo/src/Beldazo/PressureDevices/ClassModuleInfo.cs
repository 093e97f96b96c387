/*
 * Decodes a module description from a byte array at fixed offsets, then turns a fractional reading
 * into pressure units using the module's nominal range.
 */
using System;

namespace Beldazo.PressureDevices
{
    public class ClassModuleInfo
    {
        ushort moduleType;
        ulong serialNumber;
        ushort year;
        byte month;
        byte day;
        float nominalPressureLower;
        float nominalPressureUpper;
        byte pressureUnit;
        byte pressureKind;
        float nominalTemperatureLower;
        float nominalTemperatureUpper;
        byte temperatureUnit;       

        public ushort ModuleType
        {
            get { return this.moduleType; }            
        }

        public ulong SerialNumber
        {
            get { return this.serialNumber; }            
        }
     
        public ushort Year
        {
            get { return this.year; }           
        }

        public byte Month
        {
            get { return this.month; }            
        }

        public byte Day
        {
            get { return this.day; }            
        }

        public float NominalPressureLower
        {
            get { return this.nominalPressureLower; }           
        }

        public float NominalPressureUpper
        {
            get { return this.nominalPressureUpper; }            
        }

        public float NominalTemperatureLower
        {
            get { return this.nominalTemperatureLower; }            
        }

        public float NominalTemperatureUpper
        {
            get { return this.nominalTemperatureUpper; }            
        }

        public byte PressureUnit
        {
            get { return this.pressureUnit; }            
        }

        public byte PressureKind
        {
            get { return this.pressureKind; }            
        }

        public byte TemperatureUnit
        {
            get { return this.temperatureUnit; }            
        }

        /// <summary>
        /// Reads with BitConverter in the machine's byte order: type at 2, serial at 4–11, year at
        /// 12–13, month 14, day 15, pressure range floats at 16 and 20, unit 24, kind 25,
        /// temperature range floats at 26 and 30, temperature unit 34. Bytes 0–1 are ignored. A
        /// null array or one shorter than 35 bytes throws.
        /// </summary>
        public ClassModuleInfo(byte[] spezBytes)
        {
            this.moduleType = BitConverter.ToUInt16(spezBytes, 2);
            this.serialNumber = BitConverter.ToUInt64(spezBytes, 4);
            this.year = BitConverter.ToUInt16(spezBytes, 12);
            this.month = spezBytes[14];
            this.day = spezBytes[15];
            this.nominalPressureLower = BitConverter.ToSingle(spezBytes, 16);
            this.nominalPressureUpper = BitConverter.ToSingle(spezBytes, 20);
            this.pressureUnit = spezBytes[24];
            this.pressureKind = spezBytes[25];
            this.nominalTemperatureLower = BitConverter.ToSingle(spezBytes, 26);
            this.nominalTemperatureUpper = BitConverter.ToSingle(spezBytes, 30);
            this.temperatureUnit = spezBytes[34];
        }

        /// <summary>
        /// Linear map onto the nominal range: with lower 0, upper 10 and an input of 0.25, the
        /// result is (10 − 0) × 0.25 + 0 = 2.5. The input is a fraction, so 1.0, not 100, gives the
        /// upper limit. An input outside 0 to 1 gives a value outside the range.
        /// </summary>
        public double ScaledPressure(float spezPressureInPercent)
        {
            return ((this.nominalPressureUpper - this.nominalPressureLower) * spezPressureInPercent) + this.nominalPressureLower;
        }
    }
}
