// Stand-in for the IDE platform: a factory of editors that open as documents beside the others.
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IModelessEditorViewFactory : IEditorViewFactory
    {
        Icon LargeIcon { get; }

        Icon SmallIcon { get; }
    }
}
