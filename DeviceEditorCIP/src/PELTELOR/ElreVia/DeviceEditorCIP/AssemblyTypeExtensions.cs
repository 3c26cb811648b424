namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Extension for the AssemblyType enum.
  /// </summary>
  public static class AssemblyTypeExtensions
  {
    /// <summary>
    /// Returns the eds key of an assembly type.
    /// </summary>
    /// <returns>key</returns>
    public static string ToKeyWord(this AssemblyType me)
    {
      // Maps each AssemblyType to its key prefix; TryParseAssemblyKey and NormalizeAssemblyKey
      // rely on these exact spellings, compared case-insensitively.
      switch (me)
      {
        case AssemblyType.Assem:
          return "Assem";
        case AssemblyType.ProxyAssem:
          return "ProxyAssem";
        case AssemblyType.ProxiedAssem:
          return "ProxiedAssem";
        default:
          throw new System.Exception(string.Format("Unknown Assem Type! Check implementation of {0}.", "AssemblyTypeExtensions"));
      }
    }
  }
}
