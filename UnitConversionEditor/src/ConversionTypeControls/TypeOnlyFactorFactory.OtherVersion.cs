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
    /// TypeFactory for <see cref="TypeOnlyFactorObject"/>
    /// 
    /// </summary>
    [TypeGuid("{82104351-B081-4D9F-B695-7D634FD0F70F}")]
    public class TypeOnlyFactorFactory : IConversionTypeFactory
    {
        /// <summary>
        /// Index - relevant for sorting.
        /// </summary>
        public int Index
        {
            get
            {
                // Sort key for this type; the offset factory uses 10.
                return 20;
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
				// Same name and icon resource as TypeOnlyFactorObject; change both together.
				return Strings.OnlyFactor;
            }
        }

        /// <summary>
        /// Icon for the conversion type
        /// </summary>
		public Icon SmallIcon
		{
			get
			{
                return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(),"PELTELOR.ElreVia.UnitConversionEditor.Resources.Scaling.ico");
			}
		}


        /// <summary>
        /// Creates a new conversion type values
        /// </summary>
        /// <returns></returns>
        public IConversionType CreateConversionType()
        {
            // A new object starts with factor "1", which leaves the value unchanged (x * 1).
            return new TypeOnlyFactorObject();
        }

        #endregion
    }

}
