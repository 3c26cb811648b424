// Stand-in for the IDE platform: an expression or statement of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExprement
    {
        /// <summary>What the code generator keeps on it; null until it sets some.</summary>
        ICodeGeneratorAttributes CGAttributes { get; set; }
        void AddError(string stError);
    }
}
