using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject.HMI {
	/// <summary>
	/// Mapping element for creating a physical visualization
	/// </summary>
	internal class VisualizationPair
	{
		/// <summary>
		/// Links a source visualization to the visualization generated from it. Both ids are fixed
		/// at construction.
		/// </summary>
		private Guid _gdSourceVisu;
		private Guid _gdDestVisu;

		public VisualizationPair(Guid gdSourceVisu, Guid gdDestVisu)
		{
			this._gdSourceVisu = gdSourceVisu;
			this._gdDestVisu = gdDestVisu;
		}

		/// <summary>
		/// returns the guid of the original visualization
		/// </summary>
		public Guid SourceVisualization
		{
			get { return this._gdSourceVisu; }
		}
		/// <summary>
		/// returns the guid of the generated physical visualization
		/// </summary>
		public Guid HMIVisualization
		{
			get { return this._gdDestVisu; }
		}
	}

	/// <summary>
	/// Property
	/// </summary>
	[TypeGuid("{96336D10-DCF4-41a9-A194-92E1ABD5C310}")]
	[StorageVersion("3.4.3.0")]
	public class HMIVisuBuildProperty: GenericObject2, IObjectProperty
	{		
		
		/// <summary>
		/// Returns the TypeGuid of this property class
		/// </summary>
		public static Guid TypeGuid
		{
			// This throws if the TypeGuid attribute is removed from the class.
			get { return ((TypeGuidAttribute)(typeof(HMIVisuBuildProperty)).GetCustomAttributes(typeof(TypeGuidAttribute), false)[0]).Guid; }
		}

		/// <summary>
		/// The field is stored under the key SrcTimeStamp, independent of the field name.
		/// </summary>
		[DefaultSerialization("SrcTimeStamp")]
		[DefaultDuplication(DuplicationMethod.Shallow)]
		[StorageVersion("3.4.3.0")]
		private long _lSrcTimeStamp;

		/// <summary>
		/// The value is stored as given, with no unit or conversion applied.
		/// </summary>
		public long SrcTimeStamp
		{
			get { return this._lSrcTimeStamp; }
			set { this._lSrcTimeStamp = value; }
		}

	}
}
