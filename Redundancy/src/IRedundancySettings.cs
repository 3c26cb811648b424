namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The settings of the redundancy configuration.
	/// </summary>
	public interface IRedundancySettings
	{
		/// <summary>Whether the input image of the Profibus master is kept in step.</summary>
		bool Profibus { get; set; }
	}
}
