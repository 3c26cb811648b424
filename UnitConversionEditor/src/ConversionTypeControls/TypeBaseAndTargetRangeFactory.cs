/*
 * Describes the base-and-target-range conversion type to the editor: its display name, its icon
 * from an embedded resource and an Index value. It also creates new TypeBaseAndTargetRangeObject
 * instances, which report the same name and icon themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    [TypeGuid("{C9F51605-AB33-4B07-B9F4-544ECADCF991}")]
    public class TypeBaseAndTargetRangeFactory : IConversionTypeFactory
    {
        #region IConversionFactory Members

        public int Index
        {
            get
            {
                return 40;
            }
        }

        public string Name
        {
            get
            {
                return Strings.BaseAndTargetRange;
            }
        }

        /// <summary>
        /// Icon of the control
        /// </summary>
        public Icon SmallIcon
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.BaseAndTarget.ico");
            }
        }

        /// <summary>
        /// Creates the type.
        /// </summary>
        /// <returns>The type</returns>
        public IConversionType CreateConversionType()
        {
            // Each call returns a new object whose four bounds all start as "0".
            return new TypeBaseAndTargetRangeObject();
        }

        #endregion
    }
}
