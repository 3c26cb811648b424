/*
 * Declares the handler signature for events that pass LangChangedEventArgs arguments.
 */
namespace AEConfiguration
{
	public delegate void LanguageChangedEventHandler(object sender,LangChangedEventArgs args);
}
