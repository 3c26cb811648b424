namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// The library loader system instance (implemented by LibraryLoader, which is not yet in the build).
    /// </summary>
    public interface ILibraryLoader
    {
    }
}
