/*
 * Gives an image file path and a method that creates an Image.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	[ReleasedInterface]
	public interface IVisualizationStyleImage
	{
		string ImageFilePath { get; }

		Image CreateImage();
	}
}
