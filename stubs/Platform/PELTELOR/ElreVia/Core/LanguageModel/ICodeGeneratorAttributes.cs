// Stand-in for the IDE platform: what a code generator keeps on an expression between passes.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodeGeneratorAttributes
    {
        AccessModeFlags OverwriteAM { get; set; }
    }
}
