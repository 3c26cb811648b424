using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: custom "extension" lines in the device description.
    /// Items can even be added during build time, as long as extension content must be stored in ElreVia project.
    /// </summary>
    [ReleasedInterface]
    public interface ICustomItemList : IList
    {
        /// <summary>
        /// Returns a custom item in the list.
        /// </summary>
        /// <param name="nIndex">Index of a item.</param>
        /// <returns>Custom item.</returns>
        ICustomItem this[int nIndex] { get; }
    }

    /// <summary>
    /// Device module companion object: custom "extension" lines in the device description.
    /// Items can even be added during build time, as long as extension content must be stored in ElreVia project.
    /// </summary>
    [ReleasedInterface]
    public interface ICustomItemList2 : ICustomItemList
    {
        /// <summary>
        /// Add a custom item in the list.
        /// </summary>
        /// <param name="stData">New item content.</param>
        /// <param name="nIndex">Index of a item inserted.</param>
        /// <returns>New custom item.</returns>
        ICustomItem Add(string stData, int nIndex);

        /// <summary>
        /// Remove a custom item in the list.
        /// </summary>
        /// <param name="item">Item to remove.</param>
        void Remove(ICustomItem item);

        /// <summary>
        /// Retrieve item indexes for a custom item name.
        /// </summary>
        /// <param name="stName">Custom item name.</param>
        /// <returns>Arry of matching items' indexes.</returns>
        int[] FindCustomItems(string stName);
    }

    /// <summary>
    /// Device module companion object: custom "extension" lines in the device description.
    /// Items can even be added during build time, as long as extension content must be stored in ElreVia project.
    /// </summary>
    [ReleasedInterface]
    public interface ICustomItemList3 : ICustomItemList2
    {
        /// <summary>
        /// Returns a custom item in the list.
        /// </summary>
        /// <returns>Custom item.</returns>
        ICustomItem[] CustomItems { get; }

        /// <summary>
        /// Retrieve item indexes for a custom item name.
        /// </summary>
        /// <param name="stName">Custom item name.</param>
		/// <param name="stNameSpaceURI">Namespace URI the custom item belongs to</param>
        /// <returns>Array of matching items' indexes.</returns>
        int[] FindCustomItems(string stName, string stNameSpaceURI);
    }
}
