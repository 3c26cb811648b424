/*
 * Stores a text list as serialized rows of TextListRow items and a list of language names, both
 * deep-copied when the object is duplicated. Each row holds one text per language, matched by
 * position. AddLanguage appends the name and also an empty text to every existing row, so index i
 * of Languages matches index i of each row's LanguageTexts.
 */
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

        [DefaultSerialization("Languages")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private ArrayList _languages = new ArrayList();

        public TextListObject()
        {
        }

        /// <summary>A list of the rows "ID=TEXT" (the default texts).</summary>
        public TextListObject(System.Collections.Generic.IEnumerable<string> rows)
        {
            foreach (string stRow in rows)
            {
                // Splits at the first '=': "A=x=y" gives ID "A" and default "x=y", and a row with
                // no '=' is all ID with an empty default.
                int nEq = stRow.IndexOf('=');
                _rows.Add(new TextListRow { ID = nEq < 0 ? stRow : stRow.Substring(0, nEq), Default = nEq < 0 ? string.Empty : stRow.Substring(nEq + 1) });
            }
        }

        public int Count => _rows.Count;

        public ArrayList Languages => _languages;

        public void RemoveRow(int nIndex)
        {
            _rows.RemoveAt(nIndex);
        }

        public void AddLanguage(string stLanguage)
        {
            _languages.Add(stLanguage);
            foreach (ITextListRow row in _rows)
                row.LanguageTexts.Add(string.Empty);
        }

        public ITextListRow GetTextListRowAt(int nIndex) => this[nIndex];

        /// <summary>
        /// Casts the stored item to ITextListRow; GetTextListRowAt goes through this indexer.
        /// </summary>
        public ITextListRow this[int nIndex] => (ITextListRow)_rows[nIndex];

        public void AddEmptyRow()
        {
            // A new row starts with no language texts, even when the list already has languages.
            _rows.Add(new TextListRow());
        }

        public void InsertRow(ITextListRow row, int nIndex)
        {
            // Sets the row at an existing index, so Count stays the same; an index outside 0 to
            // Count-1 makes ArrayList throw ArgumentOutOfRangeException.
            _rows[nIndex] = row;
        }
    }
}
