namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// The compile settings of a cam: how its language model describes the cam.
	/// </summary>
	public interface ICAMProperty
	{
		CAMCompileType CompileType { get; set; }
	}

	/// <summary>
	/// The compile settings with the number of points of a value table.
	/// </summary>
	public interface ICAMProperty2 : ICAMProperty
	{
		int Points { get; set; }
	}
}
