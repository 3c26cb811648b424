namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes the description tree of a function block's signature (an input's configuration).</summary>
    public interface ITypeNodeTreeGenerator
    {
        ITypeNodeTree Generate(PELTELOR.ElreVia.Core.LanguageModel.ISignature signature);
    }
}
