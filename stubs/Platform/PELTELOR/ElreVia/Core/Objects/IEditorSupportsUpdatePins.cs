// Stand-in for the IDE platform: an object whose editor can update the pins of its boxes.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IEditorSupportsUpdatePins
    {
    }
}
