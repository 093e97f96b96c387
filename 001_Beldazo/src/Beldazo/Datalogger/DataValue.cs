/*
 * Holds one logged sample: a timestamp with one or two measured values, plus a separate X value.
 * Neither constructor sets X, so it stays 0 until it is assigned through its property.
 */
using System;

namespace Beldazo.Datalogger
{
  public class DataValue
    {
        private DateTime xDateTime;
        private double x;
        private double y1;
        private double y2;

        public DateTime XDateTime
        {
          get{return xDateTime;}
          set{xDateTime = value;}
        }

        public double X
        {
            get { return x; }
            set { x = value; }
        }
        public double Y1
        {
            get { return y1; }
            set { y1 = value; }
        }
        public double Y2
        {
            get { return y2; }
            set { y2 = value; }
        }

        /// <summary>
        /// With this constructor Y2 keeps its default of 0.
        /// </summary>
        public DataValue (DateTime spezXDateTime, double spezY1Value)
	    {
            y1 = spezY1Value;
            xDateTime = spezXDateTime;
	    }
        /// <summary>
        /// Both values are stored as given, with no range or NaN check.
        /// </summary>
        public DataValue(DateTime spezXDateTime, double spezY1Value, double spezY2Value)
        {
            y1 = spezY1Value;
            y2 = spezY2Value;
            xDateTime = spezXDateTime;
        }
    }
}
