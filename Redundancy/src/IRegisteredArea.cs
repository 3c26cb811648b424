namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// An area registered at the redundancy configuration.
	/// </summary>
	public interface IRegisteredArea
	{
	}
}
