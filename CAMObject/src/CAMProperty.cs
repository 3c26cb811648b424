using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The compile settings of a cam: how it is compiled and, for a value table, its number of points.
	/// </summary>
	[TypeGuid("{7E4B2A91-3C58-4D0F-A6B7-9F1E2D3C4B85}")]
	[StorageVersion("3.3.0.0")]
	public class CAMProperty : GenericObject2, ICAMProperty2
	{
		[DefaultSerialization("CompileType")]
		[StorageVersion("3.3.0.0")]
		CAMCompileType _compileType = CAMCompileType.POLYNOMIAL;

		[DefaultSerialization("Points")]
		[StorageVersion("3.3.0.0")]
		int _nPoints = 256;

		public CAMCompileType CompileType
		{
			get { return _compileType; }
			set { _compileType = value; }
		}

		public int Points
		{
			get { return _nPoints; }
			set { _nPoints = value; }
		}
	}
}
