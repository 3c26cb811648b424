using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextList
{
    /// <summary>A text list: rows of texts by ID, in their order.</summary>
    [TypeGuid("{2BEF0454-1BD3-412a-AC2C-AF0F31DBC40F}")]
    [StorageVersion("3.3.0.0")]
    public class TextListObject : GenericObject2, ITextListObject2
    {
        [DefaultSerialization("Rows")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private ArrayList _rows = new ArrayList();

        public int Count => _rows.Count;

        public ITextListRow this[int nIndex] => (ITextListRow)_rows[nIndex];

        public void AddEmptyRow()
        {
            _rows.Add(new TextListRow());
        }

        public void InsertRow(ITextListRow row, int nIndex)
        {
            _rows[nIndex] = row;
        }
    }
}
