using System;
using Beldazo.Datalogger;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Reads leakage settings from a device reply: 8 tag bytes at 0-7, two 32-bit floats at 8 and
    /// 12, a mode byte at 16, and a 16-bit length at 17-18. The array needs at least 19 bytes, or
    /// the reads throw.
    /// </summary>
    public class ClassDeviceLeakageSettings
    {
        private string leackageTag = "";
        /// <summary>
        /// Stays 1 until the constructor overwrites it from bytes 17-18.
        /// </summary>
        private short leackageLength = 1;
        private float leackageLowerLimit = 0;
        private float leackageUpperLimit = 0;
        private byte leackageMode = 0;

        //-Properties-----------------------------------------------------

        /// <summary>
        /// The  Leakage function memorizes the pressure sensor's measuring history in memory blocks. These are separated between Leakage testing points. 
        /// LeakageLengh gives the number of stored memory blocks. Each memory block contains 40 sample points. 
        /// Usually the number of needed memory blocks is 25, but LeakageLength can be changed up to 60.
        /// </summary>
        public Int16 LeakageLength
        {
          get
          {
            return leackageLength;
          }
        }

        /// <summary>
        /// The leackageLowerLimit defines the leakage attribute, the minimum allowed leakage.
        /// </summary>
        public float LeakageLowerLimit
        {
          get
          {
            return leackageLowerLimit;
          }
        }

        /// <summary>
        /// The leackageUpperLimit defines the leakage attribute, the maximum allowed leakage.
        /// </summary>
        public float LeakageUpperLimit
        {
          get
          {
            return leackageUpperLimit;
          }
        }

        public string LeakageTag
        {
          get
          {
            return leackageTag;
          }
        }

        //END-Properties--------------------------------------------------

        /// <summary>
        /// Creates a ClassDeviceLeakageSetting by its byte array parameter from the Device.
        /// </summary>
        /// <param name="spezBytes">
        /// Byte Array from Device command.
        /// </param>
        public ClassDeviceLeakageSettings(byte[] spezBytes)
        {
            //Construct String from Byte Values (Convert to ASCII)
            for (int i = 0; i < 8; i++)
            {
                // Each byte becomes one char with no trimming, so padding bytes stay in the tag
                // and the tag is always 8 characters long.
                leackageTag = leackageTag + (char)spezBytes[i];
            }

            //Leakage limits are 32-bit floats
            leackageLowerLimit = System.BitConverter.ToSingle(spezBytes, 8);
            // BitConverter reads in the machine's byte order, so on Windows the device bytes are
            // taken as little-endian.
            leackageUpperLimit = System.BitConverter.ToSingle(spezBytes, 12);

            // Mode is stored but has no getter, so callers never see it.
            leackageMode = spezBytes[16];

            //Leakage length is a 16-bit two byte value with the index 17-18
            leackageLength = System.BitConverter.ToInt16(spezBytes, 17);
        }
    }
}
