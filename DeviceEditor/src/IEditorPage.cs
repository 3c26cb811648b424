using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// A page of the device editor; each is shown as a tab.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPage
    {
        string PageName { get; }

        Icon Icon { get; }

        Control Control { get; }
    }
}
