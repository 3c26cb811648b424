// Stand-in for the IDE platform: an editor view that can be printed.
namespace PELTELOR.ElreVia.Core.Printing
{
    public interface IPrintable
    {
        IPrintPainter CreatePrintPainter(long nPosition, int nLength);
    }
}
