/*
 * Keeps images in memory as an ordered list of ID, file name and file bytes. IDs are compared
 * without regard to case, and an image is decoded from its stored bytes only when asked for by ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ImagePool
{
    /// <summary>An image pool object: images by their ID, with the content of their files.</summary>
    [TypeGuid("{BB0B9A3C-9A2C-4D95-A1E4-6C8F2A7D3E10}")]
    public class ImagePoolObject : IImagePoolObject3
    {
        private readonly List<Item> _items = new List<Item>();

        private class Item : IImagePoolItem2
        {
            public string Id { get; set; }

            public string FileName { get; set; }

            public byte[] Content { get; set; }
        }

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        public IEnumerable<IImagePoolItem> Items => _items;

        /// <summary>An image of the same ID is replaced.</summary>
        public IImagePoolItem2 AddNewItem(string stId, string stFilePath, bool bEmbed, bool bUpdateSymbol, AutoUpdateMode autoUpdate)
        {
            // Removing first keeps IDs unique: adding "Logo" after "LOGO" leaves only the new
            // item, placed at the end.
            _items.RemoveAll(i => string.Equals(i.Id, stId, StringComparison.OrdinalIgnoreCase));
            Item item = new Item { Id = stId, FileName = Path.GetFileName(stFilePath), Content = File.ReadAllBytes(stFilePath) };
            _items.Add(item);
            return item;
        }

        public void Insert(int nIndex, IImagePoolItem item)
        {
            // Matches by reference, so the item must come from this pool or First throws. The
            // index counts after the removal, so moving A to 2 in [A, B, C] gives [B, C, A].
            Item found = _items.First(i => i == item);
            _items.Remove(found);
            _items.Insert(nIndex, found);
        }

        /// <summary>
        /// Matches the same object or, failing that, the same ID; returns null when neither exists.
        /// </summary>
        public byte[] GetFileContent(IImagePoolItem item) => _items.FirstOrDefault(i => i == item || string.Equals(i.Id, item.Id, StringComparison.OrdinalIgnoreCase))?.Content;

        public System.Drawing.Image GetImageFromID(string stId)
        {
            byte[] content = _items.FirstOrDefault(i => string.Equals(i.Id, stId, StringComparison.OrdinalIgnoreCase))?.Content;
            // The MemoryStream is left open because GDI+ needs the source stream for the whole
            // lifetime of an Image made from it.
            return content == null ? null : System.Drawing.Image.FromStream(new MemoryStream(content));
        }
    }
}
