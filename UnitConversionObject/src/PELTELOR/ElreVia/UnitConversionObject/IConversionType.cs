/*
 * Contract for a conversion type: a name and icon for display, a one-line summary of its settings,
 * and an editor control that the type creates, then fills with Load or refreshes from another
 * type's values with Update. Types are cloneable, so a copy can be edited on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A kind of conversion (factor, offset, range, ...) with its settings and editor control.</summary>
    public interface IConversionType : ICloneable
    {
        string Name { get; }
        Icon SmallIcon { get; }
        string TypeSettingsInfo();
        Control CreateControl(IConversionTypeControlHost Hosteditor);
        void Load(Control control, int nProjectHandle, Guid gdOwningObject, IUnitConversionBase conversion);
        void Update(Control control, IConversionType typeValues);
    }
}
