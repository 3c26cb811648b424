using PELTELOR.ELREVIA.WebBrowserIntegration;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>The context menu of the documentation's browser: the browser's own menu is not offered.</summary>
	internal class MyCustomMenuHandler : IWBIContextMenuHandler
	{
	}
}
