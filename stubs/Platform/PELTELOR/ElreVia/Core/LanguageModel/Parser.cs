// Stand-in for the IDE platform: the parser of IEC declarations; here it reads a type declaration.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Parser : IParser2
    {
        private readonly Scanner _scanner;

        public Parser(Scanner scanner)
        {
            _scanner = scanner;
        }

        public ICompiledType ParseTypeDeclaration()
        {
            return CompiledType.Parse(_scanner.Text);
        }
    }
}
