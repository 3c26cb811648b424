// Stand-in for the IDE platform: what the line scanner carries from one line to the next (an open comment).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILineScannerContext
    {
        bool InComment { get; }
    }
}
