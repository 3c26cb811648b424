using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// An appearance factory that also orders the pages that the device editor shows.
    /// </summary>
    [ReleasedInterface]
    public interface IAppearancePageFactory2 : IAppearancePageFactory
    {
        /// <summary>sortedPages holds the pages in the order to show; a negative result keeps the editor's order.</summary>
        int SortPages(int nProjectHandle, Guid objectGuid, List<IEditorPage> pages, out List<IEditorPage> sortedPages);
    }
}
