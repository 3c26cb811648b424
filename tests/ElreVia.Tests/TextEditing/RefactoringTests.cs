/*
 * Checks the rename command from an open editor on a small application: a program calls a function
 * block and uses a global variable, a task calls the program, and a trace watches both. The static
 * constructor replaces the service's two dialogs with delegates that read _stAnswer and
 * _automatic. Each test therefore sets those fields before clicking the command, and a value stays
 * until it is set again. Build returns the names as application, function block, program and
 * global list, indexed names[0] to names[3]. Dispose closes the editor window after each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.TaskObject;
using PELTELOR.ElreVia.TraceObject;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>Refactor > Rename (092) with the task (132) and trace (133) supporters, from an open editor.</summary>
    [Collection("TextEditing")]
    public class RefactoringTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        /// <summary>
        /// The rename command's GUID, used both for clicking it and for fetching it for its batch
        /// form.
        /// </summary>
        private const string RENAME = "{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}";

        private static string _stAnswer;
        private static DialogResult _automatic;

        /// <summary>
        /// A static constructor runs before the class is first used, so the dialogs are replaced
        /// before any test clicks the command.
        /// </summary>
        static RefactoringTests()
        {
            RefactoringService.AskNewName = op => _stAnswer;
            RefactoringService.AskAutomaticRename = st => _automatic;
        }

        /// <summary>An application with a function block, a program that uses it and a global list, a task and a trace.</summary>
        private static string[] Build()
        {
            Ide.Start(true);
            string stApp = Ide.Unique("App"), stFb = Ide.Unique("Fb"), stPrg = Ide.Unique("Prg"), stGvl = Ide.Unique("Gvl");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " POU " + stFb + " \"FUNCTION_BLOCK " + stFb + "\\nVAR_INPUT\\n  n : INT;\\nEND_VAR\" \"\"");
            Host.Batch("object addbelow " + stApp + " GVL " + stGvl + " \"VAR_GLOBAL\\n  gCount : INT;\\nEND_VAR\"");
            Host.Batch("object addbelow " + stApp + " POU " + stPrg + " \"PROGRAM " + stPrg + "\\nVAR\\n  inst : " + stFb + ";\\n  x : INT;\\nEND_VAR\" \"inst(n := x);\\ngCount := gCount + x;\"");
            // The task calls the program, so renaming the program must also change the task's POU
            // entry.
            Host.Batch("object addbelow " + stApp + " Task " + Ide.Unique("Task") + " " + stPrg);
            // The trace has the trigger "gCount > 3" and the variables gCount and the qualified
            // Prg.x, at indexes 0 and 1.
            Host.Batch("object addbelow " + stApp + " Trace " + Ide.Unique("Trace") + " \"gCount > 3\" \"\" gCount " + stPrg + ".x");
            return new[] { stApp, stFb, stPrg, stGvl };
        }

        /// <summary>
        /// Single throws unless exactly one task lies directly below the application.
        /// </summary>
        private static TaskObject Task(string stApp) => PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetAllObjects(Ide.Project)
            .Select(g => SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, g)).Where(m => m.ParentObjectGuid == Ide.Find(stApp)).Select(m => m.Object).OfType<TaskObject>().Single();

        private static TraceObject Trace(string stApp) => SystemInstances.ObjectMgr.GetAllObjects(Ide.Project)
            .Select(g => SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, g)).Where(m => m.ParentObjectGuid == Ide.Find(stApp)).Select(m => m.Object).OfType<TraceObject>().Single();

        [Fact]
        public void RenamingAPouRenamesItsObjectAndTheTaskCall()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            Host.Batch("editor caret 0 1 10");
            _stAnswer = "Main";
            _automatic = DialogResult.Yes;
            // With Yes the uses are renamed too, and the object is then found under the path
            // application/Main.
            Ide.Click(RENAME);
            Assert.StartsWith("PROGRAM Main\n", Ide.Text(names[0] + "/Main", 0));
            Assert.Equal("Main", Task(names[0]).POUs[0].Name);
        }

        [Fact]
        public void RenamingAGlobalVariableRenamesItsUsesAndTheTrace()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[3]);
            Host.Batch("editor caret 0 2 3");
            _stAnswer = "gTotal";
            _automatic = DialogResult.Yes;
            Ide.Click(RENAME);
            Assert.Contains("gTotal : INT;", Ide.Text(names[3], 0));
            // Part 1 is the program's body, and both uses of the global there were renamed.
            Assert.Equal("inst(n := x);\ngTotal := gTotal + x;", Ide.Text(names[2], 1));
            // The rename also reaches the trace's trigger expression, not only its variable list.
            Assert.Equal("gTotal > 3", Trace(names[0]).Record.stTriggerVariable);
            Assert.Equal("gTotal", Trace(names[0]).Record.VariableList[0].stVariableName);
        }

        [Fact]
        public void RenamingAProgramVariableRenamesItsQualifiedUseInTheTrace()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            Host.Batch("editor caret 0 4 3");
            _stAnswer = "y";
            _automatic = DialogResult.Yes;
            Ide.Click(RENAME);
            // Only the part after the dot changes; the program's name that qualifies it stays.
            Assert.Equal(names[2] + ".y", Trace(names[0]).Record.VariableList[1].stVariableName);
        }

        [Fact]
        public void AnsweringNoRenamesTheDeclarationOnlyAndCancelNothing()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            Host.Batch("editor caret 0 4 3");
            _stAnswer = "y";
            _automatic = DialogResult.Cancel;
            Ide.Click(RENAME);
            // Cancel leaves even the declaration unchanged.
            Assert.Contains("  x : INT;", Ide.Text(names[2], 0));
            _automatic = DialogResult.No;
            Ide.Click(RENAME);
            // No renames the declaration only, so the body below still uses x.
            Assert.Contains("  y : INT;", Ide.Text(names[2], 0));
            Assert.Equal("inst(n := x);\ngCount := gCount + x;", Ide.Text(names[2], 1));
        }

        [Fact]
        public void ANameThatIsTakenOrNoIdentifierChangesNothing()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            Host.Batch("editor caret 1 2 20");
            _automatic = DialogResult.Yes;
            // "inst" is already declared in the program and "1x" starts with a digit. After either
            // answer the body must be unchanged.
            foreach (string stTaken in new[] { "inst", "1x" })
            {
                _stAnswer = stTaken;
                Ide.Click(RENAME);
                Assert.Equal("inst(n := x);\ngCount := gCount + x;", Ide.Text(names[2], 1));
            }
        }

        [Fact]
        public void TheBatchFormChecksItsArguments()
        {
            Ide.Start(true);
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(RENAME));
            // The batch form needs exactly two arguments. One is too few and three are too many.
            Assert.Throws<BatchTooFewArgumentsException>(() => command.ExecuteBatch(new[] { "ProjectNode" }));
            Assert.Throws<BatchTooManyArgumentsException>(() => command.ExecuteBatch(new[] { "ProjectNode", Guid.Empty.ToString(), "x" }));
            // A node name that cannot be found throws ArgumentException, even with the right
            // count.
            Assert.Throws<ArgumentException>(() => command.ExecuteBatch(new[] { "Nowhere", Guid.Empty.ToString() }));
        }
    }
}
