/*
 * Declares the handler signature for events that pass IdChangedEventArgs.
 */
namespace AEConfiguration
{
	public delegate void IdChangedEventHandler(object sender, IdChangedEventArgs args);
}
