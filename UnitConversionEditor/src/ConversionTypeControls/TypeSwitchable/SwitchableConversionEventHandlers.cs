namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
	#region Delegates

	/// <summary>
	/// A delegate handling all events notifying about changes on ConversionNode.
	/// </summary>
	/// <param name="node">The SwitchableConversionNode corresponding to the event.</param>
	public delegate void SwitchableTypeEventHandler(SwitchableConversionNode node);

	/// <summary>
	/// A delegate handling all events notifying about changes of an entry of ConversionNode.
	/// </summary>
	/// <param name="node">The SwitchableConversionNode corresponding to the event.</param>
	/// <param name="EntryId">The id of the entry.</param>
	public delegate void SwitchableTypeNameEventHandler(SwitchableConversionNode node, int EntryId);
	
	#endregion
}
