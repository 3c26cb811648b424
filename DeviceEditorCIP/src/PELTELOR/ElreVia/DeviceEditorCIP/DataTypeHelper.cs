using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Helper class to extract some data type informations.
  /// </summary>
  public static class DataTypeHelper
  {
    /// <summary>
    /// Gets the bit size of an IEC data type.
    /// </summary>
    /// <param name="stIECDataType">IEC data type name.</param>
    /// <returns>Bit size of the data type.</returns>
    public static uint GetDataTypeBitSize(string stIECDataType)
    {
      if (!string.IsNullOrEmpty(stIECDataType))
      {
        // The name is parsed as an IEC type declaration, so this depends on the language model and
        // may throw for an invalid name.
        IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stIECDataType, false, false, false, false);
        return (uint)((APEnvironment.LanguageModelMgr.CreateParser(scanner) as IParser2).ParseTypeDeclaration().Size(null) * 8);
      }
      // A null or empty name gives 0 bits.
      return 0;
    }
  }
}
