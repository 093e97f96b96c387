using System.Linq;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Symbols of the HART engineering unit codes (HART common table of units) for pressure and
    /// temperature, indexed by the unit code the device sends. A code without a symbol gives "".
    /// </summary>
    public static class HartUnit
    {
        public static readonly string[] Units = Enumerable.Repeat("", 256).ToArray();

        static HartUnit()
        {
            Units[1] = "inH2O";
            Units[2] = "inHg";
            Units[3] = "ftH2O";
            Units[4] = "mmH2O";
            Units[5] = "mmHg";
            Units[6] = "psi";
            Units[7] = "bar";
            Units[8] = "mbar";
            Units[9] = "g/cm²";
            Units[10] = "kg/cm²";
            Units[11] = "Pa";
            Units[12] = "kPa";
            Units[13] = "torr";
            Units[14] = "atm";
            Units[32] = "°C";
            Units[33] = "°F";
            Units[34] = "°R";
            Units[35] = "K";
            Units[145] = "inH2O";
            Units[237] = "MPa";
            Units[238] = "inH2O";
            Units[239] = "mmH2O";
        }
    }
}
