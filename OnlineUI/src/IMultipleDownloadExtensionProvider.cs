namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// A provider of a multiple download extension.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IMultipleDownloadExtensionProvider
	{
		string Name { get; }
		/// <summary>
		/// One provider may supply several extensions, each naming it back through Provider.
		/// </summary>
		IMultipleDownloadExtension[] GetExtensions();
	}
}
