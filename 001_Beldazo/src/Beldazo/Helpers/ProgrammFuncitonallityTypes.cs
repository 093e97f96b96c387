using System;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Type of programm fuctnionality modes.
    /// </summary>
    public enum ProgrammFuncitonallityTypes
    {
        /// <summary>
        /// The operating modes the program can run in.
        /// </summary>
        Calibration,
        Dm01EndUser,
        Dm10EndUser,
        DPS200TwoWireEndUser
    }
}
