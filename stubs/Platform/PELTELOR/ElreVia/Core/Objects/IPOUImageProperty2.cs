// Stand-in for the IDE platform: the property of an object that holds the image of its POU.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IPOUImageProperty2
    {
        System.Drawing.Image RenderedImage { get; }
    }
}
