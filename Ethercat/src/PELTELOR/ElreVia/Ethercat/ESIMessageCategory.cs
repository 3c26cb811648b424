/*
 * A message category with a fixed text and no icon, shared through the static Instance, under
 * which messages of the EtherCAT description import are grouped.
 */
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>The message category of the EtherCAT device-description (ESI) import.</summary>
    [TypeGuid("{5B0E2C4A-7D19-4F3B-A6E8-2C91D04F7B35}")]
    public class ESIMessageCategory : IMessageCategory
    {
        public static readonly ESIMessageCategory Instance = new ESIMessageCategory();

        public Icon Icon => null;

        public string Text => "EtherCAT ESI";
    }
}
