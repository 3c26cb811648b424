// Stand-in for the IDE platform: the image that a POU carries as a property of its object.
using System.Drawing;

namespace PELTELOR.ElreVia.POUImage
{
    public interface IPOUImageProperty
    {
        Image RenderedImage { get; }
    }
}
