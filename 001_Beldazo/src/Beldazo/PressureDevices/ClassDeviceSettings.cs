/*
 * Decodes a fixed-layout device settings byte block into read-only values, then formats
 * measurements with them. The constructor does all the parsing by byte offset, so each property
 * reflects the array it was given. FormattedPressure feeds the stored pressure limits to two
 * helpers. ScaledPressure maps a 0-to-1 fraction onto that span, and GetFormatString picks the
 * decimals from the span's size and appends the unit. Temperature uses the same linear mapping,
 * with limits and unit from a ClassModuleInfo.
 */
using System;

using Beldazo.LanguageFormatter;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Fields are set only in the constructor and exposed through getters, so an instance is a
    /// snapshot of one settings block.
    /// </summary>
    public class ClassDeviceSettings
    {
        private DateTime date;
        public DateTime Date { get { return date; } }
        private DateTime time;
        public DateTime Time { get { return time; } }
        private Byte pressureUnitIndex;
        public Byte PressureUnitIndex { get { return pressureUnitIndex; } }
        private Byte temperatureUnitIndex;
        public Byte TemperatureUnitIndex { get { return temperatureUnitIndex; } }
        private Byte language;
        public Byte Language { get { return language; } }
        private Byte measurementRate;
        public Byte MeasurementRate { get { return measurementRate; } }
        private Byte switchOffTime;
        public Byte SwitchOffTime { get { return switchOffTime; } }
        private byte dataloggerMode;
        public byte DataloggerMode { get { return dataloggerMode; } }
        private byte dataloggerIntervall;
        public byte DataloggerIntervall { get { return dataloggerIntervall; } }
        private DateTime dataloggerTime;
        public DateTime DataloggerTime { get { return dataloggerTime; } }
        private Byte deleteLoggedValues;
        public Byte DeleteLoggedValues { get { return deleteLoggedValues; } }
        private Byte functionButtonLeft;
        public Byte FunctionButtonLeft { get { return functionButtonLeft; } }
        private Byte functionButtonRight;
        public Byte FunctionButtonRight { get { return functionButtonRight; } }
        private Byte backlightOnTime;
        public Byte BacklightOnTime { get { return backlightOnTime; } }
        private Byte backlightBrightness;
        public Byte BacklightBrightness { get { return backlightBrightness; } }
        private Single lowerRangePressure;
        public Single LowerRangePressure { get { return lowerRangePressure; } }
        private Single upperRangePressure;
        public Single UpperRangePressure { get { return upperRangePressure; } }
        private UInt32 serialNumber;
        public UInt32 SerialNumber { get { return serialNumber; } }
        private UInt16 dataloggerRecordedValues;
        public UInt16 DataloggerRecordedValues { get { return dataloggerRecordedValues; } }
        private UInt16 dataloggerTableIndex;
        public UInt16 DataloggerTableIndex { get { return dataloggerTableIndex; } }
        private Byte pressureUnitHartIndex;
        public Byte PressureUnitHartIndex { get { return pressureUnitHartIndex; } }
        private string firmwareRevision;
        public string FirmwareRevision { get { return firmwareRevision; } }
        private byte dataloggerEventMultiplier;
        public byte DataloggerEventMultiplier { get { return dataloggerEventMultiplier; } }
        private byte dampingTime;
        public byte DampingTime { get { return dampingTime; } }

        /// <summary>
        /// Needs at least 39 bytes. Firmware 2.1 and later also reads offset 39, and 2.6 and later
        /// offset 40, so a shorter array throws IndexOutOfRangeException. The year byte is added to
        /// 2000. Offsets 3 to 5 are written as two digits each and joined with the time separator
        /// before DateTime.Parse, so the time field carries the current date.
        /// </summary>
        public ClassDeviceSettings(Byte[] spezBytes)
        {
            //date
            date =UILanguageFormatter.Parse(spezBytes[0], 
                spezBytes[1], (ushort)(spezBytes[2] + 2000));

             //time
            this.time = DateTime.Parse(spezBytes[3].ToString("00") + UILanguageFormatter.TimeSeparator +
                                       spezBytes[4].ToString("00")+ UILanguageFormatter.TimeSeparator +
                                       spezBytes[5].ToString("00"));
            pressureUnitIndex = spezBytes[6];
            temperatureUnitIndex = spezBytes[7];
            language = spezBytes[8];
            // Stored one lower than the raw byte, so 1 becomes 0; a raw 0 wraps to 255 in the
            // default unchecked context.
            measurementRate = (Byte)(spezBytes[9] - 1);
            switchOffTime = spezBytes[10];
            
            dataloggerMode = spezBytes[11];
            dataloggerIntervall = spezBytes[12];
            // Only offsets 13 and 14 are parsed, so seconds are zero and the date part is the
            // current date.
            dataloggerTime = DateTime.Parse(spezBytes[13].ToString("00") + UILanguageFormatter.TimeSeparator + spezBytes[14].ToString("00"));
            deleteLoggedValues = spezBytes[15];
            
            functionButtonLeft = spezBytes[16];            
            functionButtonRight = spezBytes[17];
            
            backlightOnTime = spezBytes[18];
            backlightBrightness = spezBytes[19];
            // BitConverter uses the machine's byte order, so offsets 20 to 27 must arrive in that
            // order; these limits drive every pressure scaling below.
            lowerRangePressure = BitConverter.ToSingle(spezBytes, 20);
            upperRangePressure = BitConverter.ToSingle(spezBytes, 24);
            pressureUnitHartIndex = spezBytes[28];
            // Assigned out of offset order: the serial number reads offsets 33 to 36, while the
            // two counts below read 29–30 and 31–32.
            serialNumber = BitConverter.ToUInt32(spezBytes, 33);
            dataloggerRecordedValues = BitConverter.ToUInt16(spezBytes, 29);
            dataloggerTableIndex = BitConverter.ToUInt16(spezBytes, 31);

            // Major and minor bytes are joined with the formatter's decimal separator; 2 and 6
            // give "2.6", and a minor of 10 gives "2.10", which compares as 2.1.
            firmwareRevision = spezBytes[37].ToString() + UILanguageFormatter.NumberDecimalSeparator + 
                               spezBytes[38].ToString();

            // Stays 0 when the string fails to parse, which leaves both version-gated fields at
            // their default 0.
            Double xFirmwareRevision = 0;

            try
            {
                xFirmwareRevision = Convert.ToDouble(firmwareRevision);
            }
            catch  { }

            // Below 2.1 neither trailing byte is read; 2.1 to 2.5 read only the multiplier, and
            // 2.6 and later also read the damping time.
            if (xFirmwareRevision >= 2.1 && xFirmwareRevision <= 2.5)
            {
                dataloggerEventMultiplier = spezBytes[39];
                dampingTime = 0;
            }
            if (xFirmwareRevision >= 2.6)
            {
                dataloggerEventMultiplier = spezBytes[39];
                dampingTime = spezBytes[40];
            }
        }

        /// <summary>
        /// Uses accuracy 0.1, so the decimals depend on the span × 0.001. With IsInputInPercent the
        /// value first goes through ScaledPressure; otherwise it is formatted as given.
        /// </summary>
        public string FormattedPressure(float spezPressureValue, bool IsInputInPercent)
        {
            Double pressureRange = upperRangePressure - lowerRangePressure;
            string pressureValue = "";
         
            if (IsInputInPercent)
            {
                pressureValue = ScaledPressure(spezPressureValue).ToString(GetFormatString(0.1, pressureRange)); 
            }
            else
            {
                pressureValue = spezPressureValue.ToString(GetFormatString(0.1, pressureRange)); 
            }
            return pressureValue;
        }


        /// <summary>
        /// Same as the two-argument overload, but the caller supplies the unit text instead of the
        /// stored HART unit index.
        /// </summary>
        public string FormattedPressure(float spezPressureValue, bool IsInputInPercent, string spezUnit)
        {
            Double pressureRange = upperRangePressure - lowerRangePressure;
            string pressureValue = "";

            if (IsInputInPercent)
            {
                pressureValue = ScaledPressure(spezPressureValue).ToString(GetFormatString(0.1, pressureRange, spezUnit));
            }
            else
            {
                pressureValue = spezPressureValue.ToString(GetFormatString(0.1, pressureRange, spezUnit));
            }
            return pressureValue;
        }


        /// <summary>
        /// The accuracy is a percentage, so it is divided by 100 before multiplying by the range.
        /// The first threshold met sets the decimals, one more for each factor of ten. For example,
        /// range 25 with accuracy 0.1 gives 0.025 ≥ 0.01, so the format is "0.000 " plus the unit.
        /// A product under 0.00001, including a zero or negative range, falls through to "#.#".
        /// </summary>
        public string GetFormatString(Double spezAccuracy, Double spezPressureRange, string spezUnit)
        {
            spezAccuracy = spezAccuracy / 100;

            if ((spezPressureRange * spezAccuracy) >= 1)
            {
                return "0.0 " + spezUnit;
            }

            if ((spezPressureRange * spezAccuracy) >= 0.1)
            {
                return "0.00 "  + spezUnit;
            }

            if ((spezPressureRange * spezAccuracy) >= 0.01)
            {
                return "0.000 "  + spezUnit;
            }

            if ((spezPressureRange * spezAccuracy) >= 0.001)
            {
                return "0.0000 "  + spezUnit;
            }

            if ((spezPressureRange * spezAccuracy) >= 0.0001)
            {
                return "0.00000 "  + spezUnit;
            }

            if ((spezPressureRange * spezAccuracy) >= 0.00001)
            {
                return "0.000000 "  + spezUnit;
            }

            return "#.# "  + spezUnit;
        }


        /// <summary>
        /// Mirrors the public overload, with the unit text taken from HartUnit.Units at the stored
        /// HART pressure unit index.
        /// </summary>
        private string GetFormatString(Double spezAccuracy, Double spezPressureRange)
        {
            spezAccuracy = spezAccuracy / 100;

            if ((spezPressureRange * spezAccuracy) >= 1)
            {
                return "0.0 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            if ((spezPressureRange * spezAccuracy) >= 0.1)
            {
                return "0.00 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            if ((spezPressureRange * spezAccuracy) >= 0.01)
            {
                return "0.000 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            if ((spezPressureRange * spezAccuracy) >= 0.001)
            {
                return "0.0000 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            if ((spezPressureRange * spezAccuracy) >= 0.0001)
            {
                return "0.00000 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            if ((spezPressureRange * spezAccuracy) >= 0.00001)
            {
                return "0.000000 " + HartUnit.Units[this.pressureUnitHartIndex];
            }
            
            return "#.# " + HartUnit.Units[this.pressureUnitHartIndex];
        }



        /// <summary>
        /// Always one decimal; the unit comes from HartUnit.Units at the module's TemperatureUnit
        /// index.
        /// </summary>
        public string FormattedTemperature(ClassModuleInfo spezModuleInfo, float spezTemperatureInPercent)
        {
            string temperatureValue = "";

            temperatureValue = ScaledTemperature(spezModuleInfo,spezTemperatureInPercent).ToString("0.0") + " " + HartUnit.Units[spezModuleInfo.TemperatureUnit];

            return temperatureValue;
        }

        /// <summary>
        /// With limits 0 and 10, an input of 0.5 gives 5. Inputs of 0 and 1 give the limits, and
        /// inputs outside that range extrapolate beyond them.
        /// </summary>
        public double ScaledPressure(float spezPressureInPercent)
        {
            Double scaledPressure = (upperRangePressure - lowerRangePressure) * 
                                    spezPressureInPercent + lowerRangePressure;
            return scaledPressure;
        }

        /// <summary>
        /// Same linear mapping as ScaledPressure, but over the module's nominal temperature limits.
        /// </summary>
        public double ScaledTemperature(ClassModuleInfo spezModuleInfo, float spezTemperatureInPercent)
        {
            Double scaledTemperature = (spezModuleInfo.NominalTemperatureUpper - spezModuleInfo.NominalTemperatureLower) *
                                       spezTemperatureInPercent + spezModuleInfo.NominalTemperatureLower ;
            return scaledTemperature;
        }
    }
}
