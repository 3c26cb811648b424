// Stand-in for the IDE platform: scans a text line by line for colouring and printing.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILineScanner
    {
        /// <summary>The tokens of the line, whitespace included, from the state that the previous line left (null: the first line); returns the state after it.</summary>
        ILineScannerContext ScanLine(IScanner scanner, string stLine, ILineScannerContext context, bool bWithWhitespace, out ILineScannerToken[] tokens);
    }
}
