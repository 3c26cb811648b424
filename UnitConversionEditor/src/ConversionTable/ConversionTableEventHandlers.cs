namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
	#region Delegates

	/// <summary>
	/// A delegate handling all events notifying about changes on ConversionTableNode.
	/// </summary>
	/// <param name="node">The ConversionTableNode corresponding to the event.</param>
	public delegate void ConversionEventHandler(ConversionTableNode node);

	/// <summary>
	/// A delegate handling all events notifying about changes of the name of ConversionTableNode.
	/// </summary>
	/// <param name="node">The ConversionTableNode corresponding to the event.</param>
	/// <param name="name">The name of the node.</param>
	public delegate void ConversionNameEventHandler(ConversionTableNode node, string name);
	
	#endregion
}
