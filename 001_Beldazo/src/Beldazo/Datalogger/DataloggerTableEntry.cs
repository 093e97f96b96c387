/*
 * Describes one entry of a logger's table: a start and end address, a module serial number, the
 * values at the start and the end, and unit, kind and pressure-range settings kept as raw bytes
 * and floats. The constructor copies each argument into the field of matching position, and each
 * property reads or writes its field directly. No check is made anywhere, so nothing forces the
 * start address to lie below the end address or the lower range below the upper one. Changing a
 * property after construction simply replaces that single field.
 */
using System;

namespace Beldazo.Datalogger
{
  public class DataloggerTableEntry
  {
    /// <summary>
    /// Both addresses are unsigned 32-bit values, so they can never be negative, but their order is
    /// not checked.
    /// </summary>
    private UInt32 startAddress;
    private UInt32 endAddress;
    private UInt32 serialNumberModul;
    private DataloggerValue startValue;
    private DataloggerValue endValue;
    /// <summary>
    /// These unit and kind codes are kept as the raw bytes passed in; they are not translated to
    /// names or validated here.
    /// </summary>
    private Byte hartPressureUnitModule;
    private Byte hartTemperatureUnitDm01;
    private Byte hartPressureUnitDm01;
    private Byte hartPressureKindModule;
    /// <summary>
    /// The range bounds are single-precision floats stored exactly as given, with no check that
    /// lower is at most upper.
    /// </summary>
    private Single lowerPressureRangeModule;
    private Single upperPressureRangeModule;

    public UInt32 StartAddress
    {
      get { return startAddress; }
      set { startAddress = value; }
    }
    public UInt32 EndAddress
    {
      get { return endAddress; }
      set { endAddress = value; }
    }
    public UInt32 SerialNumberModul
    {
      get { return serialNumberModul; }
      set { serialNumberModul = value; }
    }
    public DataloggerValue StartValue
    {
      get { return startValue; }
      set { startValue = value; }
    }
    public DataloggerValue EndValue
    {
      get { return endValue; }
      set { endValue = value; }
    }
    public Byte HartPressureUnitModule
    {
      get { return hartPressureUnitModule; }
      set { hartPressureUnitModule = value; }
    }
    public Byte HartTemperatureUnitDm01
    {
      get { return hartTemperatureUnitDm01; }
      set { hartTemperatureUnitDm01 = value; }
    }
    public Byte HartPressureUnitDm01
    {
      get { return hartPressureUnitDm01; }
      set { hartPressureUnitDm01 = value; }
    }
    public Byte HartPressureKindModule
    {
      get { return hartPressureKindModule; }
      set { hartPressureKindModule = value; }
    }
    public Single LowerPressureRangeModule
    {
      get { return lowerPressureRangeModule; }
      set { lowerPressureRangeModule = value; }
    }
    public Single UpperPressureRangeModule
    {
      get { return upperPressureRangeModule; }
      set { upperPressureRangeModule = value; }
    }

    /// <summary>
    /// The arguments follow the field order one to one; note that spezSerialNumber fills
    /// serialNumberModul.
    /// </summary>
    public DataloggerTableEntry(UInt32 spezStartAddress, UInt32 spezEndAddress, UInt32 spezSerialNumber, DataloggerValue spezStartValue, DataloggerValue spezEndValue
      , Byte spezHartPressureUnitModule, Byte spezHartTemperatureUnitDm01, Byte spezHartPressureUnitDm01, Byte spezHartPressureKindModule, Single spezLowerPressureRangeModule, Single spezUpperPressureRangeModule)
    {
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
    }
  }
}
