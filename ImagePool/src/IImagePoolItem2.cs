namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>An image of an image pool, as a newly taken-in file gives it.</summary>
    public interface IImagePoolItem2 : IImagePoolItem
    {
    }
}
