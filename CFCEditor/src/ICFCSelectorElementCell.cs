using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>A cell that shows a selector element.</summary>
    internal interface ICFCSelectorElementCell : ICFCBasicElementCell
    {
    }
}
