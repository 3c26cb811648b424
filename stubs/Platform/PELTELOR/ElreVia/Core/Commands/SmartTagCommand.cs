// Stand-in for the IDE platform: "editor smarttag [N]" lists the smart tags at the caret of the text
// that the user is in (as the text's context menu shows them), or runs the N-th (from 1), as a
// click on it does.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C3E4A6B1-7D28-4F95-8A0C-1B2E3D4F5A67}")]
    public class SmartTagCommand : ICommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "editor", "smarttag" };

        public string Name => "Smart tags";

        public string Description => "Lists or runs the smart tags at the caret.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public void ExecuteBatch(string[] arguments)
        {
            int n = 0;
            if (arguments.Length > 1 || (arguments.Length == 1 && !int.TryParse(arguments[0], out n)))
                throw new ArgumentException("Give the number of the smart tag, or nothing.");
            SynEdControl control = SynEdControl.Active;
            if (control == null || control.IsDisposed)
                throw new InvalidOperationException("No text has the caret.");
            ISmartTag[] tags = control.GetSmartTags();
            if (arguments.Length == 0)
            {
                for (int i = 0; i < tags.Length; i++)
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message((i + 1) + ": " + tags[i].Text, Severity.Text));
                if (tags.Length == 0)
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("No smart tag at the caret.", Severity.Text));
                return;
            }
            if (n < 1 || n > tags.Length)
                throw new ArgumentException("There is no smart tag " + n + " at the caret.");
            tags[n - 1].ExecuteAction();
        }
    }
}
