using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
	/// <summary>
	/// Factory für OffsetAndFactorConversionType
	/// </summary>
	[TypeGuid("{5E5CCBE6-FCC9-45B8-A3B8-292606D1AB3D}")]
	public class TypeOffsetAndFactorFactory : UnitConversionObject.IConversionTypeFactory
	{
		/// <summary>
		/// Reihenfolge in Liste
		/// </summary>
		/// <value>int </value>
		public int Index
		{
			// Sort key in the list of conversion types. 30 places this type after the factor-only
			// type, which uses 20. The name and icon match TypeOffsetAndFactorObject.
			get { return 30; }
		}

		/// <summary>
		/// Name des Conversion Types
		/// </summary>
		/// <value>string </value>
		public string Name
		{
			get { return Strings.OffsetAndFactor; } 
		}

		/// <summary>
		/// Icon das angezeigt wird
		/// </summary>
		/// <value>System.Drawing.Icon </value>
		public Icon SmallIcon
		{
			get 
			{
				return APEnvironment.Engine.ResourceManager.GetIcon(GetType(),
					"PELTELOR.ElreVia.UnitConversionEditor.Resources.OffsetAndFactor.ico");
			}
		}

		/// <summary>
		/// Create
		/// </summary>
		/// <returns>IConversionType </returns>
		public UnitConversionObject.IConversionType CreateConversionType()
		{
			// Each call creates a new instance with offset "0" and factor "1".
			return new TypeOffsetAndFactorObject();
		}
	}
}
