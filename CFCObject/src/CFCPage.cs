/*
 * Holds one page of a page-oriented chart: two text objects for its name and description, and the
 * width of its side columns. All three are stored under the keys named in their attributes.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A page of a page-oriented chart: its name, description and the width of its side columns.</summary>
    [TypeGuid("{CCD3E0F5-8AE3-4237-8D37-0CF1C2D18184}")]
    public class CFCPage : CFCItem, ICFCPage
    {
        [DefaultSerialization("Name")]
        private CFCText _name = new CFCText();

        [DefaultSerialization("Description")]
        private CFCText _description = new CFCText();

        [DefaultSerialization("MarginWidth")]
        private int _nMarginWidth;

        /// <summary>
        /// Get-only: callers edit the returned CFCText in place, and the page's text objects are
        /// never replaced.
        /// </summary>
        public ICFCText Name
        {
            get { return _name; }
        }

        public ICFCText Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Starts at 0 and is not checked, so any int, including a negative one, is kept.
        /// </summary>
        public int MarginWidth
        {
            get { return _nMarginWidth; }
            set { _nMarginWidth = value; }
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            // ICFCItemVisitor has no overload for pages, so only visitors that also implement
            // ICFCItemVisitor2 see a page; all other visitors skip it without an error.
            if (visitor is ICFCItemVisitor2)
                ((ICFCItemVisitor2)visitor).Visit(this);
        }
    }
}
