using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>An image pool: the images of a project or application.</summary>
    public interface IImagePoolObject : IObject
    {
        /// <summary>The content of the file of an image of this pool; null when the pool has none for it.</summary>
        byte[] GetFileContent(IImagePoolItem item);

        /// <summary>The image of the id, or null when the pool has none of it.</summary>
        System.Drawing.Image GetImageFromID(string stId);
    }
}
