// Stand-in for the IDE platform: the child cells of a cell or the top cells of the graphics editor.
using System.Collections.ObjectModel;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxCellCollection : Collection<GfxCell>
    {
        private readonly GfxCell _ownerCell;
        private readonly GfxEdControl _ownerControl;

        internal GfxCellCollection(GfxCell ownerCell, GfxEdControl ownerControl)
        {
            _ownerCell = ownerCell;
            _ownerControl = ownerControl;
        }

        protected override void InsertItem(int index, GfxCell item)
        {
            base.InsertItem(index, item);
            item.SetParent(_ownerCell, _ownerControl);
            Root?.OnCellAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            GfxCell item = this[index];
            base.RemoveItem(index);
            item.SetParent(null, null);
            Root?.OnCellRemoved(item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }

        private GfxEdControl Root
        {
            get { return _ownerControl ?? _ownerCell?.Control; }
        }
    }
}
