using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
  /// <summary>
  /// Helper class mit statischen Methoden für das Erzeugen von EDS-Dateien
  /// </summary>
  public class EDSHelper
  {
    /// <summary>
    /// Wandelt einen Zahlenwert als String mit dem Hexkodierung um und ergänzt die Anzahl mit führenden Nullen
    /// </summary>
    /// <param name="ulValue">Wert</param>
    /// <param name="nWidth">Anzahl der Stellen</param>
    /// <returns></returns>
    public static string ConvertStringAsHex(ulong ulValue, int nWidth)
    {
      string strValue = "0x";
      // ToString("X") gives upper-case hex digits, and PadLeft only pads and never truncates. For
      // example, 0x1A with width 4 gives "0x001A", while 0x12345 with width 4 gives "0x12345".
      strValue += ulValue.ToString("X").PadLeft(nWidth, '0');

      return strValue;
    }

    /// <summary>
    /// AccessType eines PDOMapping-Eintrags in einen EDS-Lokalisierungstext umwandeln
    /// </summary>
    /// <param name="access"></param>
    /// <returns></returns>
    public static string ConvertAccessType(AccessType access)
    {
      switch (access)
      {
        case AccessType.ACCESS_RO: return "ro";
        case AccessType.ACCESS_WO: return "wo";
        case AccessType.ACCESS_RW: return "rw";
        case AccessType.ACCESS_RWR: return "rwr";
        case AccessType.ACCESS_RWW: return "rww";
        case AccessType.ACCESS_CONST: return "const";
        // Access types not listed here yield an empty string instead of an exception.
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Konvertiert den Schlüssel für die Datenkategorie in einen Dezimalwert mit führenden Nullen
    /// </summary>
    /// <param name="typeClass"></param>
    /// <returns></returns>
    public static string ConvertDataTypeclass(CanTypeclass typeClass)
    {
      // The output is hex with a "0x" prefix and at least four digits, so 7 gives "0x0007".
      return ConvertStringAsHex((ulong)typeClass, 4);
    }
  }
}
