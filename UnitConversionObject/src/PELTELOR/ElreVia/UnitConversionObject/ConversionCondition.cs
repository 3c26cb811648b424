using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// When a conversion applies: always, by the language (ConversionVar, also named Language) or by a
    /// variable. The values are the positions of the editor's condition choices (TRUE, language,
    /// variable).
    /// </summary>
    public enum ConversionCondition
    {
        ConversionAlways = 0,
        ConversionVar = 1,
        Language = ConversionVar,
        Variable = 2
    }
}
