using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;


namespace PELTELOR.ElreVia.VisualEditor.Hotkeys
{
  /// <summary>
  /// Validates canonical key names with the language model's scanner rather than a character
  /// whitelist.
  /// </summary>
  static class HotkeyUtils
  {
    /// <summary>
    /// Determines whether string is a valid canonical key name according to the language model.
    /// </summary>
    /// <returns><see langword="true"/> if string is a valid canonical name according to the language model; <see langword="false"/> if not.</returns>
    /// <param name="stName">String to check.</param>
    /// <remarks>
    /// <para>Names must not begin or end with '_'. A single digit is always valid.</para>
    /// </remarks>
    public static bool IsValidHotkeyCanonicalName(string stName)
    {
      if (stName == null)
        throw new ArgumentNullException("stName");

      if (stName == String.Empty)
        return false;

      if (stName.StartsWith("_") || stName.EndsWith("_"))
        return false;

      // Handled before the scan because "1_A" starts with a digit and would not scan as an
      // identifier.
      if (stName.Length == 1 && Char.IsDigit(stName[0]))
        return true;


      // test all canonical names

      stName += "_A";

      IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stName, true, true, true, true);
      IToken token;

      // Passes only if the whole name plus "_A" scans as exactly one identifier followed by end of
      // input, so names containing spaces or operators fail.
      return scanner.GetNext(out token) == TokenType.IDENT &&
             scanner.GetNext(out token) == TokenType.EOF;
    }
  }
}
