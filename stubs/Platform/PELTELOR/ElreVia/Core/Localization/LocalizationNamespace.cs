// Stand-in for the IDE platform: the localization namespace, which the CIP device editor's EDS
// parser imports; nothing of it is used yet.
namespace PELTELOR.ElreVia.Core.Localization
{
    internal static class LocalizationNamespace
    {
    }
}
