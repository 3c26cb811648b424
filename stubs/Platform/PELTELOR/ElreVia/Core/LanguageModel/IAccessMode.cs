// Stand-in for the IDE platform: how an expression is accessed (read, written, its address, set or reset).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAccessMode
    {
        bool GetAccessMode(AccessModeFlags flag);
    }
}
