namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>Finds the image pool that holds an image id, seen from an object of a project.</summary>
    public interface IImagePoolSearcher2
    {
        void Initialize(int nProjectHandle, System.Guid objectGuid, bool bIncludeLibraries);

        /// <summary>The nearest pool (beside the object or one of its parents, then anywhere in the project) that holds the id; null when none does.</summary>
        IImagePoolObject SearchForImagePool(string stId);
    }
}
