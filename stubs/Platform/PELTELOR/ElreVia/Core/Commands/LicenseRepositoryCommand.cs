// Stand-in for the IDE platform: "Tools > License Repository..." lets the user pick licences of a
// ticket through the licence-repository service (the component of TypeGuid D08F44F0) and lists the
// choice; it needs the window.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.LicenseManagement;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{8D2F6A40-1C95-4E7B-A3D8-5F0B9C6E2A17}")]
    public class LicenseRepositoryCommand : MenuCommand
    {
        private static readonly Guid REPOSITORY_SERVICE = new Guid("{D08F44F0-2832-4D92-A074-C03FF4893BCA}");

        public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "licensing", "repository" };

        public override string Name => "License Repository...";

        public override string Description => "Picks licences of a ticket from the licence repository.";

        public override bool Enabled => ComponentManager.Singleton.GetType(REPOSITORY_SERVICE) != null;

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            if (!Enabled)
                throw new InvalidOperationException("No licence repository is loaded.");
            ILicenseRepositoryResult result = ComponentManager.Singleton.CreateInstance<ILicenseRepositoryService>(REPOSITORY_SERVICE).Invoke();
            string stText = result == null ? "No licence was picked."
                : string.Format("Ticket {0}: licences [{1}] picked, [{2}] not; firm codes [{3}]{4}", result.TicketId,
                    string.Join(", ", result.SelectedLicenseIds), string.Join(", ", result.UnselectedLicenseIds),
                    string.Join(", ", result.FirmCodes), result.MixedTicket ? "; mixed ticket" : string.Empty);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Information));
        }
    }
}
