namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The latest version of the redundancy configuration object's interface.
	/// </summary>
	public interface IRedundancyObject5 : IRedundancyObject
	{
	}
}
