/*
 * Opens a program in the editor, places the caret on a symbol, runs the browse commands by their
 * Guids and then reads the cross reference and call tree views. Build makes a function, a block
 * that calls it, a global list, a program that uses the block and the list, and a trace on the
 * global variable. It returns their names in the order application, block, program, list,
 * function. Dispose closes the window after every test.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.CrossReferenceView;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The browse commands of 007 from an open editor, with the trace's cross references (133).</summary>
    [Collection("TextEditing")]
    public class CrossReferenceTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        /// <summary>
        /// Command Guids; the tests look them up in the command manager and click them with
        /// Ide.Click.
        /// </summary>
        private const string CROSSREFERENCES = "{2D499D13-AF93-43b4-AFDA-E98349935B51}";
        private const string DECLARATION = "{DA4F9F18-E708-412D-8FB0-A8BBD6BD242F}";
        private const string CALLTREE = "{3F4567D6-13E3-463C-8C7C-6EDFEFE488A4}";

        private static string[] Build()
        {
            Ide.Start(true);
            string stApp = Ide.Unique("App"), stFb = Ide.Unique("Fb"), stPrg = Ide.Unique("Prg"), stGvl = Ide.Unique("Gvl"), stFun = Ide.Unique("Fun");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " POU " + stFun + " \"FUNCTION " + stFun + " : INT\\nVAR_INPUT\\n  a : INT;\\nEND_VAR\" \"" + stFun + " := a * 2;\"");
            Host.Batch("object addbelow " + stApp + " POU " + stFb + " \"FUNCTION_BLOCK " + stFb + "\\nVAR_INPUT\\n  n : INT;\\nEND_VAR\" \"n := " + stFun + "(a := n);\"");
            Host.Batch("object addbelow " + stApp + " GVL " + stGvl + " \"VAR_GLOBAL\\n  gCount : INT;\\nEND_VAR\"");
            Host.Batch("object addbelow " + stApp + " POU " + stPrg + " \"PROGRAM " + stPrg + "\\nVAR\\n  inst : " + stFb + ";\\n  x : INT;\\nEND_VAR\" \"inst(n := x);\\ngCount := gCount + x;\"");
            // The trace names gCount in its condition and as its variable, and the first test
            // expects two trace rows.
            Host.Batch("object addbelow " + stApp + " Trace " + Ide.Unique("Trace") + " \"gCount > 3\" \"\" " + stGvl + ".gCount");
            return new[] { stApp, stFb, stPrg, stGvl, stFun };
        }

        /// <summary>
        /// The view is opened by its Guid each time it is read, and the cast expects a
        /// CrossReferenceView.
        /// </summary>
        private static CrossReferenceView View => (CrossReferenceView)SystemInstances.Engine.Frame.OpenView(new Guid("{B1D6E8A3-47F2-4C05-9B3D-E2A7C1F8D064}"), null);

        [Fact]
        public void CrossReferencesOfTheSymbolAtTheCursorListDeclarationUsesAndTraces()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            // This position lies on gCount in the program's second implementation line, as the
            // command's name shows.
            Host.Batch("editor caret 1 2 3");
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(CROSSREFERENCES));
            Assert.Equal("Browse cross references of 'gCount'", command.Name);
            Ide.Click(CROSSREFERENCES);
            // Each row drops its first cell and joins the next three: object, line:column and
            // kind.
            string[] rows = View.Rows.Select(r => string.Join(" ", r.Skip(1).Take(3))).ToArray();
            // In "gCount := gCount + x;" the write is at column 1 and the read at column 11; the
            // declaration is at 2:3 of the list.
            Assert.Equal(new[] { names[3] + " 2:3 Declaration", names[2] + " 2:1 Write", names[2] + " 2:11 Read" }, rows.Take(3));
            Assert.Equal(2, rows.Skip(3).Count(r => r.StartsWith("Trace_")));
        }

        [Fact]
        public void DeclarationCrossReferencesNeedAQualifiedDeclaration()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            Host.Batch("editor caret 0 4 3");
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(DECLARATION));
            Assert.True(command.IsVisible(true));
            Assert.Equal("Browse cross references of '" + names[2] + ".x'", command.Name);
            Ide.Click(DECLARATION);
            // x is declared once and read twice, in inst(n := x) and in the addition.
            Assert.Equal(new[] { "Declaration", "Read", "Read" }, View.Rows.Select(r => r[3]));
            Host.Batch("editor caret 1 1 11");
            // On x in the implementation the declaration command is hidden; only the declaration
            // part offers it.
            Assert.False(command.IsVisible(true));
        }

        [Fact]
        public void TheCallTreeFollowsInstancesAndFunctions()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            // Column 10 lies in the program's name on "PROGRAM name", so the call tree starts at
            // the program.
            Host.Batch("editor caret 0 1 10");
            Ide.Click(CALLTREE);
            CallTreeView view = (CallTreeView)SystemInstances.Engine.Frame.OpenView(new Guid("{6C2F9B47-E1A8-4D3C-85F0-A9B3D7E2C516}"), null);
            Assert.Equal(names[2], view.Root.Text);
            // Single requires one child per level: the program calls the block instance, and the
            // block calls the function.
            Assert.Equal(names[1], view.Root.Nodes.Cast<System.Windows.Forms.TreeNode>().Single().Text);
            Assert.Equal(names[4], view.Root.Nodes[0].Nodes.Cast<System.Windows.Forms.TreeNode>().Single().Text);
        }

        [Fact]
        public void WithoutAKnownSymbolOrWithArgumentsTheCommandsRefuse()
        {
            string[] names = Build();
            Host.Batch("editor open " + names[2]);
            // "inst(n := x);" has 13 characters, so column 14 lies past its end, where no symbol
            // is; the command is hidden and its name has no symbol.
            Host.Batch("editor caret 1 1 14");
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(CROSSREFERENCES));
            Assert.False(command.IsVisible(true));
            Assert.Equal("Browse cross references", command.Name);
            // Run from a batch, the command takes no arguments, so passing one throws.
            Assert.Throws<BatchTooManyArgumentsException>(() => command.ExecuteBatch(new[] { "x" }));
        }
    }
}
