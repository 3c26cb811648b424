// Stand-in for the IDE platform: "editor hints" tells what the text that the user is in shows
// besides its text: the marks of its margin (line: text), the quick tip that the mouse gets at the
// caret, and the IntelliSense entries that "(" at the caret offers.
using System;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{E7A1C9D3-5B46-4E82-9F10-2D3C4B5A6E78}")]
    public class EditorHintsCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "editor", "hints" };

        public override string Name => "Editor hints";

        public override string Description => "Tells the margin marks, the quick tip and the IntelliSense entries at the caret.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length > 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            SynEdControl control = SynEdControl.Active;
            if (control == null || control.IsDisposed)
                throw new InvalidOperationException("No text has the caret.");
            for (int i = 0; i < control.Buffer.LineCount; i++)
            {
                string stMark = control.MarginProvider?.Invoke(i);
                if (stMark != null)
                    Print("Mark at line " + (i + 1) + ": " + stMark);
            }
            string stTip = control.QuickTipProvider?.Invoke(control.CaretOffset);
            if (!string.IsNullOrEmpty(stTip))
                Print("Quick tip: " + stTip.Replace("\n", " | "));
            IntelliSenseItem[] items = control.IntelliSenseProvider?.Invoke(control.CaretOffset);
            if (items != null && items.Length > 0)
                Print("IntelliSense: " + string.Join(", ", items.Select(i => i.Text)));
        }

        private static void Print(string st) => SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(st, Severity.Text));
    }
}
