/*
 * Renames the variable a cam generates through the refactoring command and checks that both the
 * referencing program and the cam itself take the new name. It builds a motion controller, an
 * application, a cam and a program in the shared IDE project with batch commands, then opens the
 * program. It replaces the two refactoring prompts with fixed answers and clicks the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Refactoring;
using Xunit;

namespace ElreVia.Tests.CAM
{
    /// <summary>Refactor > Rename (092) of a cam's variable: the cam (002) follows.</summary>
    [Collection("TextEditing")]
    public class CamRenameTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        /// <summary>The name of the object that the batch command adds.</summary>
        private static string Added(string stCommand)
        {
            // Compares the project's object GUIDs before and after the command, so the name given
            // to the new object is found even when it differs from the one requested. Single
            // throws unless exactly one object was added.
            HashSet<Guid> before = new HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(Ide.Project));
            Host.Batch(stCommand);
            return SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, SystemInstances.ObjectMgr.GetAllObjects(Ide.Project).Single(g => !before.Contains(g))).Name;
        }

        [Fact]
        public void RenamingTheCamVariableRenamesTheCam()
        {
            Ide.Start(true);
            string stDevice = Added("object add Device \"Demo Motion Controller\"");
            string stApp = stDevice + "/" + Added("object addbelow " + stDevice + " Application " + Ide.Unique("App"));
            string stCam = Added("object addbelow " + stApp + " Cam 0:0 90:45 180:180");
            string stPrg = Ide.Unique("Prg"), stNew = Ide.Unique("Lift");
            Host.Batch("object addbelow " + stApp + " POU " + stPrg + " \"PROGRAM " + stPrg + "\\nVAR\\n  r : MC_CAM_REF;\\nEND_VAR\" \"r := " + stCam + ";\"");
            Host.Batch("editor open " + stApp + "/" + stPrg);
            Host.Batch("editor caret 1 1 7");
            var askName = RefactoringService.AskNewName;
            var askAutomatic = RefactoringService.AskAutomaticRename;
            // Both prompts are answered without a dialog, and the originals are restored in
            // finally so other tests see them unchanged.
            RefactoringService.AskNewName = op => stNew;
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
            Assert.Equal("r := " + stNew + ";", Ide.Text(stApp + "/" + stPrg, 1));
            // The cam object now bears the new name, and its generated declaration uses it.
            Assert.Contains(stNew + " : MC_CAM_REF := (nElements := 2", Ide.Text(stApp + "/" + stNew, 0));
        }
    }
}
