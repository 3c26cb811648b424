// Stand-in for the IDE platform: a security setting of a controller with its selectable items.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface ISecuritySetting : ISecurityItem
    {
        string Component { get; }

        string Key { get; }

        IList<ISecurityItem> SelectableItems { get; }

        string SelectableItemValue { get; set; }
    }
}
