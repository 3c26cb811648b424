/*
 * Extends a chart element with the page that owns it, by id and by object, and the part of that
 * page it stands in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCElement2 : ICFCElement, ICFCItem5
    {
        long OwningPageId { get; set; }

        ICFCPage OwningPage { get; set; }

        /// <summary>
        /// PageArea names that share a value compare equal, so Header, Content and HeaderMargin are
        /// the same area.
        /// </summary>
        PageArea PageArea { get; set; }
    }
}
