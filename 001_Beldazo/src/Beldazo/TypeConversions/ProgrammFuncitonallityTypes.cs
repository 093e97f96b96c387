/*
 * Names the program functionality modes as numbered enum values, starting with calibration.
 */
namespace Beldazo.TypeConversions
{
    public enum ProgrammFuncitonallityTypes
    {
        Calibration = 0,
        Dm01EndUser = 1,
        Dm10EndUser = 2,
        DPS200TwoWireEndUser = 3
    }
}
