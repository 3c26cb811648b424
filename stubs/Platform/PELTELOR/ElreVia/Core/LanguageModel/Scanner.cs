// Stand-in for the IDE platform: the scanner of IEC text; it keeps the text for the parser.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Scanner : IScanner
    {
        public Scanner(string stText)
        {
            Text = stText ?? string.Empty;
        }

        public string Text { get; }
    }
}
