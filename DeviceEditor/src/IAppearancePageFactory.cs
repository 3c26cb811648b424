using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Decides whether the device editor shows a page. The editor asks each factory of the loaded
    /// plug-ins for each of its pages.
    /// </summary>
    [ReleasedInterface]
    public interface IAppearancePageFactory
    {
        /// <summary>bShowEditor false hides the page; the result is a status code.</summary>
        int ShowEditor(int nProjectHandle, Guid objectGuid, IConnector connector, IEditorPage page, out bool bShowEditor);
    }
}
