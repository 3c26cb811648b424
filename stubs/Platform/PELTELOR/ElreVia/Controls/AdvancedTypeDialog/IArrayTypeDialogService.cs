// Stand-in for the IDE platform: the service that asks the user for an array type.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.AdvancedTypeDialog
{
    public interface IArrayTypeDialogService
    {
        /// <summary>The array type that the user made from stType; null when cancelled.</summary>
        string Invoke(IWin32Window owner, string stType);
    }
}
