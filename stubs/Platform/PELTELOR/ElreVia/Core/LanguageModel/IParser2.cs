// Stand-in for the IDE platform: a later version of the parser, which reads a type declaration.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParser2 : IParser
    {
        /// <summary>The expression at the scanner's place: a variable access, else the operand as it is.</summary>
        IExpression ParseExpression();
    }
}
