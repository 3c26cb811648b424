using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Abstraction that is used to generate the content of combobox for style selection
	/// </summary>
	[ReleasedInterface]
	public interface IStyleListItem
	{
		/// <summary>
		/// Value that is taken when selection in the selection element changes
		/// </summary>
		string DisplayNameToStore { get; }

		/// <summary>
		/// Determines how the item should be displayed - typically should be equal to <see cref="DisplayNameToStore"/>
		/// plus optionally a marker that the style in not available on this system
		/// </summary>
		string ToString();
	}
}
