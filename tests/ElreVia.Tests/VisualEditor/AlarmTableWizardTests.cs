/*
 * Tests that the alarm-table wizard, run on a new visualization, binds the table's acknowledgement
 * settings to variables, declares any missing ones in the interface and places one toggle button
 * per chosen action below the table. RunWizard builds the application, the visualization and the
 * selected table with batch commands. It then starts a 50 ms timer before issuing the wizard
 * command. Each tick looks for the visible wizard form; once it is found, the tick stops polling,
 * lets the test change the dialog and clicks OK. The tests then read the visualization back and
 * compare its assignments, interface text, button types, positions and ids.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.VisualEditor
{
    /// <summary>The visual editor's alarm-table wizard (136), run on the alarm table selected with "visu select".</summary>
    [Collection("TextEditing")]
    public class AlarmTableWizardTests
    {
        /// <summary>A new application's visualization with the interface (given as "visu interface" takes it) and an alarm
        /// table, Table, selected; the wizard run on it, 'choose' doing its work in the wizard before OK. The visualization's
        /// path.</summary>
        private static string RunWizard(string stInterface, Action<Form> choose)
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            string stVisu = stApp + "/Visualization";
            // The interface arrives with literal backslash-n sequences (written "\\n" in C#). The
            // expected texts show these become line breaks, with declarations indented by a tab.
            Host.Batch("visu interface " + stVisu + " \"" + stInterface + "\"");
            Host.Batch("visu element " + stVisu + " VisuFbElemAlarmTable Table 10 20 300 200");
            Host.Batch("visu select " + stVisu + " Table");
            // The timer must run before the wizard command is issued, because that command returns
            // only after the dialog closes. Its ticks are handled while the dialog is shown.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "AlarmTableWizardView" && f.Visible);
                if (dialog == null)
                    return;
                // Stopping before acting keeps a later tick from handling the same dialog a second
                // time while choose or the OK click is still running.
                timer.Stop();
                choose(dialog);
                ((Button)dialog.Controls.Find("_btnOk", true)[0]).PerformClick();
            };
            timer.Start();
            Host.Batch("visual alarmtablewizard");
            // Disposed only once the command has returned, which is when the dialog is gone.
            timer.Dispose();
            return stVisu;
        }

        [Fact]
        public void TheWizardBindsTheTableAndAddsAToggleButtonForEachChosenAction()
        {
            string stVisu = RunWizard("VAR_INPUT\\n iLevel : INT;\\nEND_VAR\\nVAR\\n BHISTORY : BOOL;\\nEND_VAR", dialog =>
            {
                // Sentinel is the root node of the additional-parameter table; its children are
                // the table's rows, addressed by index.
                ITreeTableNode sentinel = ((AbstractTreeTableModel)((TreeTableView)dialog.Controls.Find("_tblAdditionalParameter", true)[0]).Model).Sentinel;
                // Clearing column 0 of row 3 drops that action: the freeze-scroll-position
                // variable ends up unassigned and gets no button. Setting column 2 of row 1
                // renames the acknowledge-all variable from its default, bAckVisible, to bAckAll.
                sentinel.GetChild(3).SetValue(0, false);
                sentinel.GetChild(1).SetValue(2, "bAckAll");
            });

            IVisualObject vo = (IVisualObject)Ide.Object(stVisu);
            GenericVisualElem[] elems = vo.VisualElemList.OfType<GenericVisualElem>().ToArray();
            // bAckSel and bHistory are the defaults the wizard proposes, since this test leaves
            // those rows as they are.
            Assert.Equal("bAckSel", elems[0].InterfaceAssignments["m_AcknowledgementConfiguration.pAcknowledgeSelectedVariable"]);
            Assert.Equal("bAckAll", elems[0].InterfaceAssignments["m_AcknowledgementConfiguration.pAcknowledgeAllVisibleVariable"]);
            Assert.Equal("bHistory", elems[0].InterfaceAssignments["m_AcknowledgementConfiguration.pHistoryVariable"]);
            Assert.False(elems[0].InterfaceAssignments.ContainsKey("m_AcknowledgementConfiguration.pFreezeScrollPosVariable"));
            // BHISTORY is declared already (names are compared without case), so only two are added.
            Assert.Equal("VAR_INPUT\n\tiLevel : INT;\nEND_VAR\nVAR\n\tBHISTORY : BOOL;\n\tbAckSel : BOOL;\n\tbAckAll : BOOL;\nEND_VAR\n",
                vo.Interface.Text.Replace("\r\n", "\n"));
            // Buttons sit 10 below the table: y = 20 + 200 + 10 = 230. They step 110 to the right
            // from the table's left edge: 10, 120, 230.
            Assert.Equal(new[] { "VisuFbElemButton 10,230 bAckSel", "VisuFbElemButton 120,230 bAckAll", "VisuFbElemButton 230,230 bHistory" },
                elems.Skip(1).Select(b => b.TypeName + " " + b.Rect.X + "," + b.Rect.Y + " " + b.ToggleInputs["Visu_ToggleInput"]).ToArray());
            // Ids continue after the table, one per button, in the order the buttons are placed.
            Assert.Equal(new[] { 2, 3, 4 }, elems.Skip(1).Select(b => b.Id));
            // Each button is an element of its own: the code generation keys the elements by it.
            Assert.Equal(4, elems.Select(e => e.Identification).Where(g => g != Guid.Empty).Distinct().Count());
        }

        [Fact]
        public void TheWizardDeclaresItsVariablesOnceWhenTheInterfaceHasTwoLocalSections()
        {
            // With every default kept, all four variables are appended to the first VAR section
            // only, and the second section is left as it was.
            string stVisu = RunWizard("VAR\\n a : INT;\\nEND_VAR\\nVAR\\n b : INT;\\nEND_VAR", dialog => { });

            IVisualObject vo = (IVisualObject)Ide.Object(stVisu);
            Assert.Equal("VAR\n\ta : INT;\n\tbAckSel : BOOL;\n\tbAckVisible : BOOL;\n\tbHistory : BOOL;\n\tbFreezeScrlPos : BOOL;\nEND_VAR\nVAR\n\tb : INT;\nEND_VAR\n",
                vo.Interface.Text.Replace("\r\n", "\n"));
        }
    }
}
