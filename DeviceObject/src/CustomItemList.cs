using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The custom items of a parameter, in memory: each an extension line as XML text (for example
    /// "&lt;NO_BLOB_INIT /&gt;"), named by its element; an index out of range adds at the end.
    /// </summary>
    internal class CustomItemList : ArrayList, ICustomItemList2
    {
        ICustomItem ICustomItemList.this[int nIndex] => (ICustomItem)base[nIndex];

        public ICustomItem Add(string stData, int nIndex)
        {
            CustomItem item = new CustomItem(stData);
            if (nIndex < 0 || nIndex >= Count)
                base.Add(item);
            else
                Insert(nIndex, item);
            return item;
        }

        public void Remove(ICustomItem item) => base.Remove(item);

        public int[] FindCustomItems(string stName) => Enumerable.Range(0, Count).Where(i => ((ICustomItem)base[i]).Name == stName).ToArray();

        private class CustomItem : ICustomItem
        {
            public CustomItem(string stData)
            {
                Data = stData;
                Name = XElement.Parse(stData).Name.LocalName;
            }

            public string Name { get; }

            public string Data { get; }
        }
    }
}
