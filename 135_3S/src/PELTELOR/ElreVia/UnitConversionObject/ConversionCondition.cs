using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>When a conversion applies: always, by a variable, by the language, or by the conversion variable.</summary>
    public enum ConversionCondition
    {
        ConversionAlways,
        Variable,
        Language,
        ConversionVar
    }
}
