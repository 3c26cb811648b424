// Stand-in for the IDE platform: the service that asks the user for the initial value of a variable.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Controls.AdvancedTypeDialog
{
    public interface IInitValueDialogService
    {
        /// <summary>The initial value that the user gave; null when cancelled.</summary>
        string Invoke(IWin32Window owner, string stVariable, string stType, string stInitValue, IMetaObjectStub invokedBy);
    }
}
