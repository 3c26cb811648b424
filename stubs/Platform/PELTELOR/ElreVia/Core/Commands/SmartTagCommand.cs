// Stand-in for the IDE platform: "editor smarttag [N]" lists the smart tags at the caret of the text
// that the user is in (as the text's context menu shows them), or runs the N-th (from 1), as a
// click on it does.
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C3E4A6B1-7D28-4F95-8A0C-1B2E3D4F5A67}")]
    public class SmartTagCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "editor", "smarttag" };

        public override string Name => "Smart tags";

        public override string Description => "Lists or runs the smart tags at the caret.";

        public override void ExecuteBatch(string[] arguments)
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
