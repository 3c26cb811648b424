/*
 * Holds one text of an element or a page together with a flag that says whether it may be edited.
 * Text is never null, and ToString returns it.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A text of an element or a page: a name, a type, an expression or a comment.</summary>
    [TypeGuid("{72F2B13F-5349-4a8a-BBE6-2BCCF3F42179}")]
    public class CFCText : CFCItem, ICFCText
    {
        /// <summary>
        /// Starts empty; together with the setter's null check this means readers never get null.
        /// </summary>
        [DefaultSerialization("Text")]
        private string _stText = string.Empty;

        /// <summary>
        /// New texts are editable until this is set to false.
        /// </summary>
        [DefaultSerialization("Modifiable")]
        private bool _bModifiable = true;

        public string Text
        {
            get { return _stText; }
            set { _stText = value ?? string.Empty; }
        }

        public bool Modifiable
        {
            get { return _bModifiable; }
            set { _bModifiable = value; }
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            visitor.Visit(this);
        }

        public override string ToString()
        {
            return _stText;
        }
    }
}
