/*
 * Parses one 16-byte record into a timestamp, a pressure float and a temperature stored in
 * hundredths of a unit. Bytes 0 to 3 are skipped. Bytes 4 to 9 hold day, month, year offset, hour,
 * minute and second. The pressure float starts at byte 10 and the signed 16-bit temperature at
 * byte 14, both read by BitConverter in the machine's byte order.
 */
using System;

namespace Beldazo.Datalogger
{
    public class DataloggerValue
    {
        byte day;
        byte month;             // 1 = january
        ushort year;
        byte hour;
        byte minute;
        byte second;
        float scaledPressure;       // scaled pressure
        DateTime timeStamp;
        short temperatureMul100;
        float scaledTemperature;
        

       
        public  DateTime TimeStamp
        {
            get{return this.timeStamp;}
        }
        public float ScaledPressure
        {
            get { return this.scaledPressure; }
            set { this.scaledPressure = value; }
        }

        public float ScaledTemperature
        {
            get { return this.scaledTemperature; }
            set { this.scaledTemperature = value; }
        }
        

        public DataloggerValue(byte[] spezByteArray)
        {
            int pos = 4;
            // Any other length leaves every field at its default, so TimeStamp is
            // DateTime.MinValue and both floats are 0.
            if (spezByteArray.Length == 16)
            {
                this.day = spezByteArray[pos++];
                this.month = spezByteArray[pos++];
                // The byte counts years from 2000, so a stored 7 becomes 2007.
                this.year = (ushort)(spezByteArray[pos++] + 2000);
                this.hour = spezByteArray[pos++];
                this.minute = spezByteArray[pos++];
                this.second = spezByteArray[pos++];
                try
                {
                    this.timeStamp = new DateTime(this.year, this.month, this.day, this.hour, this.minute, this.second);
                }
                catch
                {
                    // An impossible date, such as month 0 or day 31 in April, makes the DateTime
                    // constructor throw; the record keeps DateTime.MinValue instead.
                    this.timeStamp = DateTime.MinValue;
                }                
                this.scaledPressure = BitConverter.ToSingle(spezByteArray, pos++);
                // After the post-increment above, pos is 11, so pos + 3 reads bytes 14 and 15.
                this.temperatureMul100 = BitConverter.ToInt16(spezByteArray, pos + 3);
                // Divides in double before narrowing to float, so a raw 2315 gives 23.15 and -550
                // gives -5.5.
                this.scaledTemperature = (float)(this.temperatureMul100 / 100.0);               
            }
        }
    }
}
