// Stand-in for the IDE platform: whether a property may be changed.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum PropertyAccess
    {
        Read,
        ReadWrite
    }
}
