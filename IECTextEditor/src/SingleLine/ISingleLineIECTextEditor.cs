using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>A one-line editor of IEC text, placed over a cell of a graphical editor while its text is edited.</summary>
    public interface ISingleLineIECTextEditor
    {
        Control Control { get; }

        string Text { get; set; }

        Font Font { get; set; }

        int SelectionStart { get; }

        int SelectionLength { get; }

        void Select(int nStart, int nLength);

        void SelectAll();
    }
}
