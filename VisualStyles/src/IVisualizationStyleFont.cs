/*
 * Describes a style font by name, size and style; CreateFont builds a Font.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	[ReleasedInterface]
	public interface IVisualizationStyleFont
	{
		string Name { get; }
		int Size { get; }
		FontStyle Style { get; }
		Font CreateFont();
	}
}
