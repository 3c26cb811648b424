using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A position that also tells the condition side and the switchable reference.</summary>
    public interface IUnitConversionSourcePosition2 : IUnitConversionSourcePosition
    {
        bool TypeUsesConditionSetting { get; set; }
        bool ConditionSettingValueLeft { get; set; }
        bool SwitchableTypeRefConversionName { get; set; }
    }
}
