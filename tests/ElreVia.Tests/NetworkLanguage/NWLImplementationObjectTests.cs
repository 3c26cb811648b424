using System;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Refactoring;
using Xunit;

namespace ElreVia.Tests.NetworkLanguage
{
    /// <summary>POUs in LD (018's implementation object of networks) as "Add object" and the network commands make them.</summary>
    [Collection("TextEditing")]
    public class NWLImplementationObjectTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        /// <summary>A POU in LD with a rung of contacts and two coils, and a network whose timer feeds two branches.</summary>
        private static string Pump(bool bWindow = false)
        {
            Ide.Start(bWindow);
            string stPou = Ide.Unique("Pump");
            Host.Batch("object add LD " + stPou + " PROGRAM");
            Host.Batch("object settext " + stPou + " 0 \"PROGRAM " + stPou + "\\nVAR\\n  start, stop, run, alarm, low, high : BOOL;\\n  t1 : TON;\\nEND_VAR\"");
            Host.Batch("network add " + stPou + " Motor");
            Host.Batch("network rung " + stPou + " 1 run,S:alarm start /stop AND run OR");
            Host.Batch("network add " + stPou + " Timer");
            Host.Batch("network rung " + stPou + " 2 high|R:alarm P:low T#5s t1:TON(IN,PT;Q,ET)");
            return stPou;
        }

        private static INWLImplementationObject Networks(string stPou) => (INWLImplementationObject)((IPOUObject)Ide.Object(stPou)).Implementation;

        [Fact]
        public void TheNetworksGiveTheirStructuredTextAndImplicitDeclarations()
        {
            string stPou = Pump();
            INWLImplementationObject implObj = Networks(stPou);
            Assert.Equal(new[] { "Motor", "Timer" }, implObj.NetworkList.Select(n => n.Title));
            string stCode = Ide.Text(stPou, 1).Replace("\r", "");
            Assert.Contains("run := ((start AND NOT(stop)) OR run);\nIF ((start AND NOT(stop)) OR run) THEN alarm := TRUE; END_IF;", stCode);
            // The timer runs once: its branch keeps its output for both coils.
            Assert.Single(stCode.Split(new[] { "t1(IN := " }, StringSplitOptions.None).Skip(1));
            Assert.Contains(":= t1.Q;\nhigh := __nwl_branch_", stCode);
            Assert.Contains("THEN alarm := FALSE; END_IF;", stCode);
            string stDeclarations = Ide.Text(stPou, 2);
            Assert.Contains(": R_TRIG;", stDeclarations);
            Assert.Contains("{attribute 'hide'} __nwl_branch_1: __LAZY;", stDeclarations);
        }

        [Fact]
        public void FindAndReplaceChangeTheOperandsOfTheNetworks()
        {
            string stPou = Pump();
            Host.Batch("replace alarm warning");
            Assert.Equal(2, Networks(stPou).NetworkList.Sum(n => Enumerable.Range(0, n.NetworkItemCount)
                .Count(i => ((IBoxTreeAssign)n.GetTree(i)).Outputs.List.Any(o => o.OperandExpr == "warning"))));
            Assert.DoesNotContain("alarm", Ide.Text(stPou, 1));
            IFindReplace2 texts = (IFindReplace2)Ide.Object(stPou);
            SearchableTextBlock block = texts.GetSearchableTextBlocks().First(b => b.Text == "start");
            Assert.Equal("Network 1 / Operand 'start'", texts.GetPositionText(PELTELOR.ElreVia.Utilities.PositionHelper.CombinePosition(block.PositionIds[0], 0)));
        }

        [Fact]
        public void ARungOfContactsIsShownAsILAndATimerWithAnEdgeIsNot()
        {
            string stPou = Pump();
            Host.Batch("network toil " + stPou + " 1");
            INetworkWithIL network = (INetworkWithIL)Networks(stPou).GetNetwork(0);
            Assert.True(network.ILActive);
            Assert.Equal(new[] { "LD start", "ANDN stop", "OR run", "ST run", "S alarm" }, Enumerable.Range(0, network.ILLineCount).Select(i => network.GetILLine(i).ToString()));
            Assert.Contains("alarm S= run := ((start AND NOT(stop)) OR run);", System.Text.RegularExpressions.Regex.Replace(Ide.Text(stPou, 1), @"\{p \d+\}", ""));

            Exception e = Assert.Throws<InvalidOperationException>(() => Host.Batch("network toil " + stPou + " 2"));
            Assert.Contains("cannot be shown as IL: rung 1 does not convert", e.Message);
            Assert.False(((INetworkWithIL)Networks(stPou).GetNetwork(1)).ILActive);
        }

        [Fact]
        public void ARungWithTooFewInputsForABoxIsRefused()
        {
            string stPou = Pump();
            Exception e = Assert.Throws<ArgumentException>(() => Host.Batch("network rung " + stPou + " 2 x low XOR"));
            Assert.Equal("'XOR' needs 2 inputs before it.", e.Message);
            Assert.Equal(2, Networks(stPou).GetNetwork(1).NetworkItemCount);
        }
    
        [Fact]
        public void RenamingAVariableRenamesItsContactsAndCoils()
        {
            string stPou = Pump(true);
            Host.Batch("editor open " + stPou);
            Host.Batch("editor caret 0 3 17");
            var askName = RefactoringService.AskNewName;
            var askAutomatic = RefactoringService.AskAutomaticRename;
            RefactoringService.AskNewName = op => "go";
            RefactoringService.AskAutomaticRename = st => System.Windows.Forms.DialogResult.Yes;
            try
            {
                Ide.Click("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}");
            }
            finally
            {
                RefactoringService.AskNewName = askName;
                RefactoringService.AskAutomaticRename = askAutomatic;
            }
            Assert.Contains("  start, stop, go, alarm, low, high : BOOL;", Ide.Text(stPou, 0));
            Assert.Contains("go := ((start AND NOT(stop)) OR go);", Ide.Text(stPou, 1));
        }
    }
}
