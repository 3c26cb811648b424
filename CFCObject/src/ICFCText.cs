using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A text of an element or page.</summary>
    public interface ICFCText : ICFCItem
    {
        string Text { get; set; }

        bool Modifiable { get; set; }
    }
}
