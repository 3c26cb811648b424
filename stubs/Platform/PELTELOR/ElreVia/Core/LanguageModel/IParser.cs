// Stand-in for the IDE platform: the parser of IEC declarations.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParser
    {
        /// <summary>One operand at the scanner's place (a literal, or a variable with its "." path); the scanner goes on after it.</summary>
        IExpression ParseOperand();

        /// <summary>The type that the scanned text declares; throws a FormatException when it declares none known.</summary>
        ICompiledType ParseTypeDeclaration();
    }
}
