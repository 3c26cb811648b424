using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
	/// <summary>
	/// Factory for OnlyFactorConversionType
	/// </summary>
	[TypeGuid("{82104351-B081-4D9F-B695-7D634FD0F70F}")]
	public class TypeOnlyFactorFactory : UnitConversionObject.IConversionTypeFactory
	{
		/// <summary>
		/// Order of position in drop down list of conversion types
		/// </summary>
		/// <value>int </value>
		public int Index
		{
			// Sort key in the list of conversion types. 20 places this type before the
			// offset-and-factor type, which uses 30.
			get { return 20; }
		}

		/// <summary>
		/// Name of the conversion type
		/// </summary>
		/// <value>string </value>
		public string Name
		{
			get { return Strings.OnlyFactor; }
		}

		/// <summary>
		/// Icon to show up
		/// </summary>
		/// <value>System.Drawing.Icon </value>
		public Icon SmallIcon
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetIcon(GetType(),
					"PELTELOR.ElreVia.UnitConversionEditor.Resources.Scaling.ico");
			}
		}

		/// <summary>
		/// creates a new instance of the conversion type
		/// </summary>
		/// <returns>IConversionType </returns>
		public UnitConversionObject.IConversionType CreateConversionType()
		{
			// Each call creates a new instance whose factor starts as "1".
			return new TypeOnlyFactorObject();
		}
	}
}
