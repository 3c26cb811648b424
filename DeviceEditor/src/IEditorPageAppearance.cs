using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// How an editor page looks on its tab.
    /// </summary>
    [ReleasedInterface]
    public interface IEditorPageAppearance
    {
        Icon Icon { get; }

        /// <summary>The kind of page, the same in every language (for example "ParameterEditor").</summary>
        string PageIdentifier { get; }
    }
}
