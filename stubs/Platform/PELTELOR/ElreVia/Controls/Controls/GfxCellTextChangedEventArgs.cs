// Stand-in for the IDE platform: the text of a cell was edited.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxCellTextChangedEventArgs : GfxCellEventArgs
    {
        public GfxCellTextChangedEventArgs(GfxCell cell, string stOldText, string stNewText)
            : base(cell)
        {
            OldText = stOldText;
            NewText = stNewText;
        }

        public string OldText { get; }

        public string NewText { get; }
    }
}
