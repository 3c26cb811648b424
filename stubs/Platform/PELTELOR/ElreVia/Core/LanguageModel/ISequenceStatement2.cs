// Stand-in for the IDE platform: a list of statements (second version).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISequenceStatement2 : ISequenceStatement
    {
        /// <summary>Appends the statements of the sequence.</summary>
        void AddSequenceStatement(ISequenceStatement statements);
    }
}
