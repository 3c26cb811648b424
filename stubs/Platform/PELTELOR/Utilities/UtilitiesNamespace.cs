// Stand-in for the IDE platform: its namespace PELTELOR.Utilities, which 001's VisuBuilder imports
// and of which it uses no type.
namespace PELTELOR.Utilities
{
    public static class UtilitiesNamespace
    {
    }
}
