using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionObject;
using System.Windows.Forms;
using System.Drawing;

using PELTELOR.ElreVia.UnitConversionEditor.Common;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
  

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    /// <summary>
    /// TypeFactory for <see cref="TypeOnlyOffsetObject"/>
    /// 
    /// </summary>
    [TypeGuid("{C4291662-FEB7-4902-A3F5-48A55263FA6D}")]
    public class TypeOnlyOffsetFactory : IConversionTypeFactory
    {
        /// <summary>
        /// Index - relevant for sorting.
        /// </summary>
        public int Index
        {
            get
            {
                // Sort key for this type; the factor factory uses 20.
                return 10;
            }
        }

        #region IConversionTypeFactory Member

        /// <summary>
        /// Get the name of the conversion type
        /// </summary>
        public string Name
        {
            get
            {
				// Same name and icon resource as TypeOnlyOffsetObject; change both together.
				return Strings.OnlyOffset;
            }
        }

        /// <summary>
        /// Icon for the conversion type
        /// </summary>
		public Icon SmallIcon
		{
			get
			{
                return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.Shifting.ico");
			}
		}


        /// <summary>
        /// Creates a new conversion type values
        /// </summary>
        /// <returns></returns>
        public IConversionType CreateConversionType()
        {
            // A new object starts with offset "0", which leaves the value unchanged (x + 0).
            return new TypeOnlyOffsetObject();
        }

        #endregion
    }

}
