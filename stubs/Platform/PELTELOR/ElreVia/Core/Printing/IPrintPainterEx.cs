// Stand-in for the IDE platform: paints an editor's content onto printed pages, page by page.

namespace PELTELOR.ElreVia.Core.Printing
{
    public interface IPrintPainterEx
    {
        /// <summary>Paints the next page; nConsumedHeight is the height used; true while pages are left.</summary>
        bool PrintPage(IPrintContext ctx, out int nConsumedHeight);
    }
}
