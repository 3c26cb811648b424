// Stand-in for the IDE platform: "visu run CYCLES FILE.png" runs the generated visualisation (034) in the host's
// visualisation runtime stand-in (Visualization.VisualizationHost) for CYCLES cycles and saves what it draws as a PNG;
// "visu run" alone shows it in a window that runs its cycle and passes the mouse and the keys to it.
using System;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Visualization;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{730D698D-6C71-4D15-8983-9CB8D3EBE8EA}")]
    public class RunVisualizationCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "run" };

        public override string Name => "Run visualisation";

        public override string Description => "Runs the generated visualisation and draws what it paints.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length == 0)
            {
                using (VisualizationForm form = new VisualizationForm(new VisualizationHost()))
                    form.ShowDialog();
                return;
            }
            if (arguments.Length != 2)
                throw new ArgumentException("Give the number of cycles and the PNG file, or nothing to show the visualisation in a window.");
            int nCycles;
            if (!int.TryParse(arguments[0], out nCycles) || nCycles < 1)
                throw new BatchWrongArgumentTypeException(BatchCommand, 1, "positive number");
            VisualizationHost host = new VisualizationHost();
            int nDrawn = 0;
            for (int i = 0; i < nCycles; i++)
                nDrawn += host.RunCycle();
            host.Picture.Save(arguments[1], ImageFormat.Png);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(
                "Ran " + nCycles + " cycles of the visualisation, drew " + nDrawn + " paint commands into '" + arguments[1] + "'.", Severity.Text));
        }
    }
}
