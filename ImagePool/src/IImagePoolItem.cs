namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>An image of an image pool: its id and the name of its file.</summary>
    public interface IImagePoolItem
    {
        string Id { get; }

        string FileName { get; }
    }
}
