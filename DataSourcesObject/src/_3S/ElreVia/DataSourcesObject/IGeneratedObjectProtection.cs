namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// Iface for project object which generates code and therefore is protected against multiple generation
	/// of the code.
	/// </summary>
	public interface IGeneratedObjectProtection
	{
		/// <summary>
		/// Set while code generation runs so a second generation request for the same object can be
		/// recognised and refused.
		/// </summary>
		bool IsGenerating { get; set; }
	}
}
