/*
 * One conversion of a unit-conversion object: its id and name, its type and setting, the kind and
 * value of the condition under which it applies, and the guids of its function block and of its
 * convert and reverse methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>One conversion of a unit-conversion object.</summary>
    public interface IUnitConversionBase
    {
        int ConversionId { get; set; }
        string ConversionName { get; set; }
        IConversionType ConversionType { get; set; }
        string ConversionSetting { get; set; }
        ConversionCondition ConversionCondition { get; set; }
        string ConditionValue { get; set; }
        Guid ConversionFBGuid { get; set; }
        Guid MethodConvertGuid { get; set; }
        Guid MethodReverseGuid { get; set; }
    }
}
