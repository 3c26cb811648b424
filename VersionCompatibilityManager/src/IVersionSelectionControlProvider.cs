using System.Windows.Forms;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>Makes a page (an <see cref="IVersionSelectionControl"/>) of the version selection dialog.</summary>
	public interface IVersionSelectionControlProvider
	{
		UserControl GetControl();

		string ProviderName { get; }
	}
}
