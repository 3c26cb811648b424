// Stand-in for the IDE platform: a POU that the IEC compiler compiles.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledPOU
    {
        string Name { get; }
        int SignatureId { get; }
        int ScratchSize { get; }
        bool GetFlag(CompiledPOUFlags flag);
        ICompiledCode CompiledCode { get; set; }
        /// <summary>The statements of the POU.</summary>
        ISequenceStatement ParseTree { get; }
    }
}
