// Stand-in for the IDE platform: the IEC 61131-3 languages (namespace aliased by the online commands).
namespace PELTELOR.ElreVia.Core.IecLanguage
{
    public enum IecLanguageKind
    {
        ST, IL, LD, FBD, SFC, CFC
    }
}
