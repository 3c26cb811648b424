// Stand-in for the IDE platform: the page that a print painter paints next.
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Printing
{
    public interface IPrintContext
    {
        Graphics Graphics { get; }

        /// <summary>The part of the page that the painter may fill.</summary>
        Rectangle ThisPageRect { get; }

        Rectangle FullPageRect { get; }
    }
}
