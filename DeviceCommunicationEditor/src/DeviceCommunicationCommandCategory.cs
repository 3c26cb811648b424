/*
 * Defines the command category that groups the device communication editor's commands. Its menu
 * text serves as both text and description, and the static guid equals the TypeGuid.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>The menu of the device communication editor's commands ("Edit Licenses...").</summary>
    [TypeGuid("{5E0B7C21-8D46-4A3F-9C1E-6B2F70D4A913}")]
    public class DeviceCommunicationCommandCategory : ICommandCategory
    {
        public static readonly System.Guid COMMUNICATION_CATEGORY = new System.Guid("{5E0B7C21-8D46-4A3F-9C1E-6B2F70D4A913}");

        public string Text => Strings.CommunicationMenu;

        public string Description => Strings.CommunicationMenu;
    }
}
