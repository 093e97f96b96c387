/*
 * Holds one sensor's calibration, meaning two ADC counts and the pressures they map to, and
 * converts raw ADC values by straight-line interpolation. The constructor sets sentinels (-2 for
 * the ranges, 0 for the counts) that AreValuesValid rejects.
 */
namespace Dmu
{
    internal class ClassDmu
    {
        private double lowerRange;
        public double LowerRange
        {
            get
            {
                return lowerRange;
            }
            set
            {
                this.lowerRange = value;
            }
        }
        private double upperRange;
        public double UpperRange
        {
            get
            {
                return upperRange;
            }
            set
            {
                this.upperRange = value;
            }
        }
        private uint offsetAdc;
        public uint OffsetAdc
        {
            get
            {
                return offsetAdc;
            }
            set
            {
                offsetAdc = value;
            }
        }
        private uint endAdc;
        public uint EndAdc
        {
            get
            {
                return endAdc;
            }
            set
            {
                this.endAdc = value;
            }
        }

        /// <summary>
        /// Example: range 0 to 10, offset 1000, end 5000 and ADC 3000 give 10 / 4000 * 2000 + 0 =
        /// 5. A reading below the offset wraps in uint, and the int cast makes it negative again,
        /// so 900 gives -0.25.
        /// </summary>
        public double CalcPressure(uint spezAdcValue)
        {
            return ((this.upperRange - this.lowerRange) / (this.endAdc - this.offsetAdc) * (int)(spezAdcValue - this.offsetAdc)) + this.lowerRange;
        }
        public bool AreValuesValid()
        {
            if ((this.lowerRange != -2) && (this.upperRange != -2) && (this.offsetAdc > 0) && (this.endAdc > 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public ClassDmu()
        {
            this.lowerRange = -2;
            this.upperRange = -2;
            this.offsetAdc = 0;
            this.endAdc = 0;
        }
    }
}
