using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A kind of conversion (factor, offset, range, ...) with its settings and editor control.</summary>
    public interface IConversionType
    {
        string Name { get; }
        Icon SmallIcon { get; }
        string TypeSettingsInfo();
    }
}
