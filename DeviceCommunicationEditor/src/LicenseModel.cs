/*
 * Builds a one-column tree table of licenses, one root node per license, from a copy of the given
 * list. Expired licenses are hidden when an unexpired license with the same firm code and product
 * code exists. A null list leaves only the column.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
  internal class LicenseModel : AbstractTreeTableModel
  {
    internal LicenseModel(IList<LicenseItem> licenses)
    {
      base.UnderlyingModel.AddColumn(string.Empty, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
      if (licenses != null)
      {
        // The copy is edited, so the caller's list is left unchanged.
        List<LicenseItem> licenceIdemList = new List<LicenseItem>((IEnumerable<LicenseItem>) licenses);
        // Walks backward so that RemoveAt does not shift the entries still to be visited.
        for (int index1 = licenceIdemList.Count - 1; index1 >= 0; --index1)
        {
          if (licenceIdemList[index1].State == LicenseState.Expired)
          {
            for (int index2 = 0; index2 < licenceIdemList.Count; ++index2)
            {
              // For example, with an expired (10, 1) and an active (10, 1), the expired one is
              // removed; an expired (10, 2) with no active match stays.
              if ((int) licenceIdemList[index2].FirmCode == (int) licenceIdemList[index1].FirmCode && (int) licenceIdemList[index2].ProductCode == (int) licenceIdemList[index1].ProductCode && licenceIdemList[index2].State != LicenseState.Expired)
              {
                licenceIdemList.RemoveAt(index1);
                break;
              }
            }
          }
        }
        foreach (LicenseItem license in licenceIdemList)
          base.UnderlyingModel.AddRootNode((ITreeTableNode) new LicenseNode(license));
      }
    }
  }
}
