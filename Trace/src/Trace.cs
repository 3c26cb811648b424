/*
 * Declares a delegate type that turns a TraceSignal into a string.
 */
using System.Windows.Forms;


namespace PELTELOR.ElreVia.Trace
{
  #region Interactive Mode

  internal delegate string GetCursorValueStringT(TraceSignal ts);
  #endregion Interactive Mode
}
