using System;
using System.Windows.Forms;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Refactoring;
using Xunit;

namespace ElreVia.Tests.CAM
{
    /// <summary>Refactor > Rename (092) of a cam's variable: the cam (002) follows.</summary>
    [Collection("TextEditing")]
    public class CamRenameTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        [Fact]
        public void RenamingTheCamVariableRenamesTheCam()
        {
            Ide.Start(true);
            Host.Batch("project new Plant");
            Host.Batch("object add Device \"Demo Motion Controller\"");
            Host.Batch("object addbelow Device Application");
            Host.Batch("object addbelow Device/Application Cam 0:0 90:45 180:180");
            Host.Batch("object addbelow Device/Application POU Prg \"PROGRAM Prg\\nVAR\\n  r : MC_CAM_REF;\\nEND_VAR\" \"r := Cam;\"");
            Host.Batch("editor open Device/Application/Prg");
            Host.Batch("editor caret 1 1 7");
            var askName = RefactoringService.AskNewName;
            var askAutomatic = RefactoringService.AskAutomaticRename;
            RefactoringService.AskNewName = op => "Lift";
            RefactoringService.AskAutomaticRename = st => DialogResult.Yes;
            try
            {
                Ide.Click("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}");
            }
            finally
            {
                RefactoringService.AskNewName = askName;
                RefactoringService.AskAutomaticRename = askAutomatic;
            }
            Assert.Equal("r := Lift;", Ide.Text("Device/Application/Prg", 1));
            Assert.Contains("Lift : MC_CAM_REF := (nElements := 2", Ide.Text("Device/Application/Lift", 0));
        }
    }
}
