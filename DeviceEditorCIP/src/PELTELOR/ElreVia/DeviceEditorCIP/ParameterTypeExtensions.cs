namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Extension for the ParameterType enum.
  /// </summary>
  public static class ParameterTypeExtensions
  {
    /// <summary>
    /// Returns the eds key of a parameter type.
    /// </summary>
    /// <returns>key</returns>
    public static string ToKeyWord(this ParameterType me)
    {
      // Maps each ParameterType to the keyword that prefixes its key in the description file; any
      // enum value not listed here throws instead of returning a key.
      switch (me)
      {
        case ParameterType.Param:
          return "Param";
        case ParameterType.ProxyParam:
          return "ProxyParam";
        case ParameterType.ProxiedParam:
          return "ProxiedParam";
        default:
          throw new System.Exception(string.Format("Unknown Param Type! Check implementation of {0}.", "ParameterTypeExtensions"));
      }
    }
  }
}
