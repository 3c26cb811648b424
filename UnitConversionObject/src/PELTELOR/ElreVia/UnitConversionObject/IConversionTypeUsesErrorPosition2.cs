using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A conversion type whose settings can be replaced at a position, in the editor text or in the generated code.</summary>
    public interface IConversionTypeUsesErrorPosition2 : IConversionTypeUsesErrorPosition
    {
        IConversionType Replace(int iPosition, short nPositionOffset, int nLength, string stReplacement);
        IConversionType ReplaceInGenCode(int iPosition, short nPositionOffset, int nLength, string stReplacement);
    }
}
