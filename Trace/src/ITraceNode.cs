/*
 * Extends tree-table nodes with filling a UserControl, a record check and saving data.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Trace
{
  public interface ITraceNode : ITreeTableNode
  {
    void FillData(UserControl dlg);
    bool IsRecord();
    void SaveData();
  }
}
