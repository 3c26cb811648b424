/*
 * Extends the method-body contract with access to switchable entries by index: the referenced
 * conversion names, the condition values, the text of one entry, and replacement of that text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A switchable conversion type: its referenced conversions, their texts and replacement.</summary>
    public interface IConversionTypeUsesConditionSetting2 : IConversionTypeUsesConditionSetting
    {
        ICollection<string> AllReferencedConversions();
        List<string> GetConditionValue();
        string GetContentString2(int iPosition, int nLength, bool bWord, bool bLeftValue, bool bConditionValue);
        /// <summary>
        /// In the switchable implementation, Replace returns a changed clone rather than editing in
        /// place, and ReplaceInGenCode takes offsets counted in generated code.
        /// </summary>
        IConversionType Replace(int iPosition, bool bLeftValue, bool bConditionValue, short nPositionOffset, int nLength, string stReplacement, bool bUpdateControl, Control control, int nSelection);
        IConversionType ReplaceInGenCode(int iPosition, bool bLeftValue, bool bConditionValue, short nPositionOffset, int nLength, string stReplacement);
    }
}
