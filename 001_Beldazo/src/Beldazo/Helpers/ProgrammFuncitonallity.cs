using Beldazo;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Holds the functionality of the currently running program.
    /// </summary>
    public static class ProgrammFuncitonallity
    {
        /// <summary>
        /// Process-wide default. The running program may overwrite it to switch features.
        /// </summary>
        public static ProgrammFuncitonallityTypes Types = ProgrammFuncitonallityTypes.Calibration;
    }
}
