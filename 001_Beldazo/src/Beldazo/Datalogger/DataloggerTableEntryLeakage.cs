using System;
using Beldazo.PressureDevices;

namespace Beldazo.Datalogger
{
    /// <summary>
    /// One logged leakage record: its address range in the datalogger, the first and last values,
    /// the unit ids at saving time, and the range, limits and result of the test.
    /// </summary>
    public class DataloggerTableEntryLeakage
    {
        private uint startAddress;
        private uint endAddress;
        private uint serialNumberModul;
        private DataloggerValue startValue;
        private DataloggerValue endValue;
        private byte hartPressureUnitModule;
        private byte hartTemperatureUnitDm01;
        private byte hartPressureUnitDm01;
        private byte hartPressureKindModule;
        private float lowerPressureRangeModule;
        private float upperPressureRangeModule;
        private float minimumPressure;
        private float maximumPressure;
        private float leackageStartPressure;
        private float leackageLowerLimitInPercent;
        private float leackageUpperLimitInPercent;
        private string leackageTag;
        private bool leackageResult;


        //-Properties-----------------------------------------------------

        /// <summary>
        /// Gets and sets the datalogger start address of this table entry.
        /// </summary>
        public UInt32 StartAddress
        {
            get
            {
                return startAddress;
            }
            set
            {
                startAddress = value;
            }
        }

        /// <summary>
        /// Gets and sets the datalogger end address of this table entry.
        /// </summary>
        public UInt32 EndAddress
        {
            get
            {
                return endAddress;
            }
            set
            {
                endAddress = value;
            }
        }

        /// <summary>
        /// Gets and sets the serial number of the device for this start address.
        /// </summary>
        public UInt32 SerialNumberModul
        {
            get
            {
                return serialNumberModul;
            }
            set
            {
                serialNumberModul = value;
            }
        }

        /// <summary>
        /// Gets and sets the DataloggerValue for the start value, including date and time.
        /// </summary>
        public DataloggerValue StartValue
        {
            get
            {
                return startValue;
            }
            set
            {
                startValue = value;
            }
        }

        /// <summary>
        /// Gets and sets the DataloggerValue for the end value, including date and time.
        /// </summary>
        public DataloggerValue EndValue
        {
            get
            {
                return endValue;
            }
            set
            {
                endValue = value;
            }
        }

        /// <summary>
        /// Gets and sets the hart pressure unit id of the Module.
        /// </summary>
        public byte HartPressureUnitModule
        {
            get
            {
                return hartPressureUnitModule;
            }
            set
            {
                hartPressureUnitModule = value;
            }
        }

        /// <summary>
        /// Gets and sets the hart temperature unit id of the DM01.
        /// </summary>
        public byte HartTemperatureUnitDm01
        {
            get
            {
                return hartTemperatureUnitDm01;
            }
            set
            {
                hartTemperatureUnitDm01 = value;
            }
        }

        /// <summary>
        /// Gets and sets the hart pressure unit id of the DM01.
        /// </summary>
        public byte HartPressureUnitDm01
        {
            get
            {
                return hartPressureUnitDm01;
            }
            set
            {
                hartPressureUnitDm01 = value;
            }
        }

        /// <summary>
        /// Gets and sets the hart pressure kind id of the Module.
        /// </summary>
        public byte HartPressureKindModule
        {
            get
            {
                return hartPressureKindModule;
            }
            set
            {
                hartPressureKindModule = value;
            }
        }

        /// <summary>
        /// Range ends of the module in its own unit; ConvertPercentIntoUnitModule scales by these
        /// two values.
        /// </summary>
        public float LowerPressureRangeModule
        {
            get
            {
                return lowerPressureRangeModule;
            }
            set
            {
                lowerPressureRangeModule = value;
            }
        }

        public float UpperPressureRangeModule
        {
            get
            {
                return upperPressureRangeModule;
            }
            set
            {
                upperPressureRangeModule = value;
            }
        }

        public float LeakageStartPressure
        {
            get
            {
                return leackageStartPressure;
            }
            set
            {
                leackageStartPressure = value;
            }
        }

        /// <summary>
        /// Limits are kept as a percentage of the range. Convert them with one of the methods below
        /// before comparing them with pressures.
        /// </summary>
        public float LeakageLowerLimitInPercent
        {
            get
            {
                return leackageLowerLimitInPercent;
            }
            set
            {
                leackageLowerLimitInPercent = value;
            }
        }

        public float LeakageUpperLimitInPercent
        {
            get
            {
                return leackageUpperLimitInPercent;
            }
            set
            {
                leackageUpperLimitInPercent = value;
            }
        }

        public string LeakageTag
        {
            get
            {
                return leackageTag;
            }
            set
            {
                leackageTag = value;
            }
        }

        public bool LeakageResult
        {
            get
            {
                return leackageResult;
            }
            set
            {
                leackageResult = value;
            }
        }

        public float MinimumPressure
        {
            get
            {
                return minimumPressure;
            }
            set
            {
                minimumPressure = value;
            }
        }

        public float MaximumPressure
        {
            get
            {
                return maximumPressure;
            }
            set
            {
                maximumPressure = value;
            }
        }
        
        //END-Properties--------------------------------------------------

        /// <summary>
        /// Constructor for creating a new DataloggerTableEntry.
        /// </summary>
        /// <param name="spezStartAddress">
        /// Datalogger start address of this table entry.
        /// </param>
        /// <param name="spezEndAddress">
        /// Datalogger end address of this table entry.
        /// </param>
        /// <param name="spezSerialNumber">
        /// Serial number of the device, for this datalogger entry.
        /// </param>
        /// <param name="spezStartValue">
        /// Datalogger's first value of this table entry.
        /// </param>
        /// <param name="spezEndValue">
        /// Datalogger's last value of this table entry.
        /// </param>
        /// <param name="spezHartPressureUnitModule">
        /// Unit (hart id) of the pressure module at saving time.
        /// </param>
        /// <param name="spezHartTemperatureUnitDm01">
        /// Unit (hart id) for the temperature of the dm01 at saving time.
        /// </param>
        /// <param name="spezHartPressureUnitDm01">
        /// Unit (hart id) for the pressure of the dm01 at saving time.
        /// </param>
        /// <param name="spezHartPressureKindModule">
        /// Kind of pressure like gauge pressure, differential pressure or absolut pressure.
        /// </param>
        public DataloggerTableEntryLeakage(uint spezStartAddress, UInt32 spezEndAddress, uint spezSerialNumber, DataloggerValue spezStartValue, DataloggerValue spezEndValue, byte spezHartPressureUnitModule, byte spezHartTemperatureUnitDm01, byte spezHartPressureUnitDm01, byte spezHartPressureKindModule, float spezLowerPressureRangeModule,
            float spezUpperPressureRangeModule, float spezLeakageStartPressure, float spezLeakageLowerLimitInPercent, float spezLeakageUpperLimitInPercent, string spezLeakageTag, bool spezLeakageResult, float spezMinimumPressure, float spezMaximumPressure)
        {
            // Every field is set only here or through its setter. Nothing checks the values, so
            // for example a start address greater than the end address is accepted as given.
            startAddress = spezStartAddress;
            endAddress = spezEndAddress;
            serialNumberModul = spezSerialNumber;
            startValue = spezStartValue;
            endValue = spezEndValue;
            hartPressureUnitModule = spezHartPressureUnitModule;
            hartTemperatureUnitDm01 = spezHartTemperatureUnitDm01;
            hartPressureUnitDm01 = spezHartPressureUnitDm01;
            hartPressureKindModule = spezHartPressureKindModule;
            lowerPressureRangeModule = spezLowerPressureRangeModule;
            upperPressureRangeModule = spezUpperPressureRangeModule;
            leackageStartPressure = spezLeakageStartPressure;
            leackageLowerLimitInPercent = spezLeakageLowerLimitInPercent;
            leackageUpperLimitInPercent = spezLeakageUpperLimitInPercent;
            leackageTag = spezLeakageTag;
            leackageResult = spezLeakageResult;
            minimumPressure = spezMinimumPressure;
            maximumPressure = spezMaximumPressure;
        }

        /// <summary>
        /// Converts a value in % of the connected device's range into a value in the current unit of the connected module.
        /// </summary>
        /// <param name="spezValueInPercent">
        /// Value which should be converted.
        /// </param>
        /// <returns>
        /// Gives the converted value back.
        /// </returns>
        private float ConvertPercentIntoUnitModule(float spezValueInPercent)
        {
            // Maps a linear percentage onto the range: with lower 0, upper 10 and 25 %, the result
            // is 10 * 0.25 + 0 = 2.5. An inverted range yields inverted results, and percentages
            // outside 0-100 extrapolate beyond the range.
            return (upperPressureRangeModule - lowerPressureRangeModule) * (spezValueInPercent / 100) + lowerPressureRangeModule;
        }

        /// <summary>
        /// Converts a value in % of the connected device's range into a value in the current unit of the connected device.
        /// </summary>
        /// <param name="spezValueInPercent">
        /// Value which should be converted.
        /// </param>
        /// <returns>
        /// Gives the converted value back.
        /// </returns>
        public float ConvertPercentIntoUnitDevice(float spezValueInPercent, ClassDeviceSettings spezDeviceSettings)
        {
            // Same mapping as the module version, but it uses the range of the connected device
            // instead of the range stored in the record. A null setting throws.
            if (spezDeviceSettings != null)
                return (spezDeviceSettings.UpperRangePressure - spezDeviceSettings.LowerRangePressure) * (spezValueInPercent / 100) + spezDeviceSettings.LowerRangePressure;
            else
                throw new NullReferenceException("DataloggerValue.cs, Fkt. ConvertPercentIntoUnitDevice");
        }
    }
}
