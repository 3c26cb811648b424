// Stand-in for the IDE platform: an editor that can be printed.

namespace PELTELOR.ElreVia.Core.Printing
{
    public interface IPrintableEx
    {
        IPrintPainterEx CreatePrintPainter(long nPosition, int nLength);
    }
}
