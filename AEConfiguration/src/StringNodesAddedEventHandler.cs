namespace AEConfiguration
{
	/// <summary>
	/// Handler for the event raised when a string node has been added to an alarm entry.
	/// </summary>
	public delegate void StringNodesAddedEventHandler(object sender, StringNodeAddedArgs args);
}
