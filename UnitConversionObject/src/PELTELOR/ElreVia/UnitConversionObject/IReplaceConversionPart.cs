using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>Replaces a part of a conversion at a position.</summary>
    public interface IReplaceConversionPart
    {
        void ReplaceConversionPart(long nPosition, int nLength, string stReplacement);
    }
}
