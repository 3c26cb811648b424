using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.VisualEditor
{
	/// <summary>
	/// The editor of a visualisation: several visual editors (the screen, its interface and its
	/// elements) in one editor view.
	/// </summary>
	public interface ICompoundVisualEditor : IEditorView
	{
	}
}
