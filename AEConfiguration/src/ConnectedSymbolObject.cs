using PELTELOR.ElreVia.Controls.Controls;

namespace AEConfiguration
{
	/// <summary>
	/// Handler for events that pass a connected symbol.
	/// </summary>
	public delegate void ConnectedSymbolHandler(object sender, ConnectedSymbolArgs args);
}
