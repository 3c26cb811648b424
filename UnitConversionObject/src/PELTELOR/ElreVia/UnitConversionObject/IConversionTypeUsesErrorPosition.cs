using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A conversion type whose settings have positions that messages and find/replace point to.</summary>
    public interface IConversionTypeUsesErrorPosition
    {
        string GetPositionText(int iPosition);
        string GetContentString(int iPosition, int nLength, bool bWord);
        void Select(Control control, int iPosition);
        int GetSelection(Control control);
    }
}
