/*
 * Names the variable list editor's command category; TheGuid repeats the TypeGuid so that commands
 * can point at the category, and both texts come from the resource strings on every read.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.GVLEditor
{
    /// <summary>The command category of the variable list editor.</summary>
    [TypeGuid("{B5C3A0E4-7D21-4F86-9B3E-2A6C8D1F0E57}")]
    public class GVLCommands : ICommandCategory
    {
        public static readonly System.Guid TheGuid = new System.Guid("{B5C3A0E4-7D21-4F86-9B3E-2A6C8D1F0E57}");

        public string Text => SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "GVLCommands");

        public string Description => Text;
    }
}
