using PELTELOR.ElreVia.Core.External;

namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>An image pool that takes in new images from files.</summary>
    public interface IImagePoolObject3 : IImagePoolObject
    {
        /// <summary>Takes in the file as the image ID (embedded: its content is kept in the pool); returns the new item.</summary>
        IImagePoolItem2 AddNewItem(string stId, string stFilePath, bool bEmbed, bool bUpdateSymbol, AutoUpdateMode autoUpdate);

        /// <summary>Moves the item to the index.</summary>
        void Insert(int nIndex, IImagePoolItem item);
    }
}
