/*
 * Drives the unit-conversion editor the way a user does and checks what reaches the stored object,
 * the generated code and the build. Each test gets a fresh application holding one unit-conversion
 * object with its editor open. Add types rows into the conversion table. Stored reads the object
 * from the project each time, so assertions see the stored state rather than the editor's copy.
 * The tests cover naming rules, the type controls, the code printed by object show, build errors,
 * find and replace, conditions, switchable conversions with copy and paste, and renaming a global
 * variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.UnitConversionEditor;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable;
using PELTELOR.ElreVia.UnitConversionObject;
using Xunit;

namespace ElreVia.Tests.UnitConversion
{
    /// <summary>The unit-conversion editor (064) opened on a unit-conversion object, its table and the type controls.</summary>
    [Collection("TextEditing")]
    public class UnitConversionEditorTests : IDisposable
    {
        /// <summary>
        /// Type values are written into the type column. The second line holds the column indices
        /// of the conversion table.
        /// </summary>
        private const int OnlyFactor = 20, OffsetAndFactor = 30, Range = 40, Switchable = 50;
        private const int Name = 0, TypeColumn = 1, Setting = 2, Condition = 3, ConditionValue = 4;

        private readonly UnitConversionEditor _editor;
        private readonly string _stPath;

        public UnitConversionEditorTests()
        {
            Ide.Start(true);
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Unit Conversion\"");
            _stPath = stApp + "/UnitConversion";
            Host.Batch("editor open " + _stPath);
            _editor = (UnitConversionEditor)EditorViews.ActiveView;
        }

        public void Dispose() => Ide.CloseWindow();

        /// <summary>
        /// The cast is redone on every access so that each assertion reads the project's current
        /// object.
        /// </summary>
        private IUnitConversionObject Stored => (IUnitConversionObject)Ide.Object(_stPath);

        /// <summary>
        /// The sentinel is the root whose children are the table rows. Its last child is always the
        /// empty row for new input.
        /// </summary>
        private ITreeTableNode Sentinel => _editor.Controls.OfType<TreeTableView>().Single().Model.Sentinel;

        /// <summary>Types a name in the empty last row and chooses a type, as the user does in the table.</summary>
        private ConversionTableNode Add(string stName, int nType)
        {
            // Typing a name into the empty row creates the conversion and appends a new empty row.
            ConversionTableNode empty = (ConversionTableNode)Sentinel.GetChild(Sentinel.ChildCount - 1);
            empty.SetValue(Name, stName);
            // The row is found by name rather than by position. Single throws if the name was
            // refused, so a rejected name fails here.
            ConversionTableNode node = Enumerable.Range(0, Sentinel.ChildCount).Select(i => (ConversionTableNode)Sentinel.GetChild(i))
                .Single(n => n.Conversion.ConversionName == stName);
            node.SetValue(TypeColumn, nType);
            return node;
        }

        [Fact]
        public void ConversionsTypedInTheTableAndTheirTypeControlsAreStoredInTheObject()
        {
            ConversionTableNode temp = Add("Temp", OnlyFactor);
            Add("Press", OffsetAndFactor);
            Assert.Equal(new[] { "Temp", "Press" }, Stored.ConversionList.Select(c => c.ConversionName));
            // Ids are handed out in order of creation, starting at 1.
            Assert.Equal(new[] { 1, 2 }, Stored.ConversionList.Select(c => c.ConversionId));
            // A new factor-only conversion starts at factor 1. Row 2 is the empty input row that
            // follows the two conversions.
            Assert.Equal("* 1", temp.GetValue(Setting));
            Assert.Equal("", ((ConversionTableNode)Sentinel.GetChild(2)).GetValue(Name));

            _editor.SelectConversion("Temp");
            ((TypeOnlyFactorControl)_editor.TypeControl).Factor = "2.5";
            // Setting the factor on the control updates both the stored setting and the table
            // cell.
            Assert.Equal("* 2.5", Stored.GetConversion("Temp").ConversionSetting);
            Assert.Equal("* 2.5", temp.GetValue(Setting));

            _editor.SelectConversion("Press");
            TypeOffsetAndFactorControl press = (TypeOffsetAndFactorControl)_editor.TypeControl;
            press.Factor = "10";
            press.Offset = "-3";
            IConversionTypeGeneratesSTCode code = (IConversionTypeGeneratesSTCode)Stored.GetConversion("Press").ConversionType;
            IMessage message;
            List<string> variables;
            // The message returned is null when the expression could be built. The factor and
            // offset appear inside parentheses.
            string stCode = code.GetConversionExpression("rValue", Stored.GetConversion("Press"), Ide.Project, Guid.Empty, out message, out variables);
            Assert.Null(message);
            Assert.Contains("(10)", stCode);
            Assert.Contains("(-3)", stCode);
        }

        [Fact]
        public void ANameTakenOrClearedIsRefusedOrRemovesTheConversion()
        {
            Add("Temp", OnlyFactor);
            ConversionTableNode press = Add("Press", OnlyFactor);
            // "temp" is refused because it differs from the existing Temp only by case.
            press.SetValue(Name, "temp");
            Assert.Equal("Press", press.Conversion.ConversionName);
            press.SetValue(Name, "Flow");
            Assert.NotNull(Stored.GetConversion("Flow"));
            // Clearing the name deletes the conversion rather than leaving it unnamed.
            press.SetValue(Name, "");
            Assert.Equal(new[] { "Temp" }, Stored.ConversionList.Select(c => c.ConversionName));
        }
    
        /// <summary>Runs the batch command and returns the lines that it printed.</summary>
        private static string Printed(string stCommand)
        {
            // Same capture as in the compare tests: only the messages added by this one command
            // are joined.
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            Host.Batch(stCommand);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
        }

        [Fact]
        public void TheBuildGeneratesTheConversionBlocksAndReportsAnEmptyRange()
        {
            Add("Temp", OnlyFactor);
            _editor.SelectConversion("Temp");
            ((TypeOnlyFactorControl)_editor.TypeControl).Factor = "2.5";
            Add("Level", Range);

            string stShown = Printed("object show " + _stPath);
            // Every conversion becomes a retained global instance of its own NAME_Impl block.
            Assert.Contains("VAR_GLOBAL RETAIN\n    Temp : Temp_Impl;\n    Level : Level_Impl;\nEND_VAR", stShown);
            Assert.Contains("FUNCTION_BLOCK Temp_Impl IMPLEMENTS UC.IUnitConversion", stShown);
            Assert.Contains("METHOD Convert", stShown);
            // A factor of 2.5 multiplies when converting and divides when reversing.
            Assert.Contains("Convert := rValue * (2.5);", stShown);
            Assert.Contains("Reverse := rValue / (2.5);", stShown);

            _editor.SelectConversion("Level");
            ((TypeBaseAndTargetRangeControl)_editor.TypeControl).TargetEnd = "";
            // The setting text shows the cleared target end as an empty slot after the comma.
            // Building reports it, naming both the conversion and the setting.
            Assert.Equal("[0, 0] -> [0,]", Stored.GetConversion("Level").ConversionSetting);
            string stBuild = Printed("build application " + _stPath.Split('/')[0]);
            Assert.Contains("A value of the base or target range is empty (Conversion: Level, Setting: Target end value)", stBuild);
        }
    
        [Fact]
        public void TheReverseOfARangeTakesABoundTypedAsAnExpressionWhole()
        {
            Add("Level", Range);
            _editor.SelectConversion("Level");
            TypeBaseAndTargetRangeControl range = (TypeBaseAndTargetRangeControl)_editor.TypeControl;
            // The base start stays at its default of 0. For example, a value of 52.5 reverses to
            // (52.5 - 5) / (95 / 10) = 5.
            range.BaseEnd = "10";
            range.TargetStart = "2 + 3";
            range.TargetEnd = "100";

            string stShown = Printed("object show " + _stPath);
            // Each bound is wrapped in parentheses, so "2 + 3" is subtracted as a whole and never
            // split by operator precedence.
            Assert.Contains("Reverse := (rValue - ((2 + 3) - (0))) / (ANY_TO_REAL((100) - (2 + 3)) / ((10) - (0))) ;", stShown);
        }
    
        [Fact]
        public void BuildInTheWindowBuildsTheActiveApplicationSetInTheTreeAndShowsItsMessages()
        {
            string stApp = _stPath.Split('/')[0];
            Add("Level", Range);
            _editor.SelectConversion("Level");
            ((TypeBaseAndTargetRangeControl)_editor.TypeControl).TargetEnd = "";
            // The application is selected in the tree before the command is run and the Build menu
            // is clicked.
            Host.Batch("object select " + stApp);
            Frame.Run(SystemInstances.Engine.CommandManager.GetCommand(new Guid("{A71E3C95-2D48-4B60-8F1C-5E9D7B3A2C04}")));
            ToolStripMenuItem build = ((Frame)SystemInstances.Engine.Frame).MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Build");
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            build.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Build").PerformClick();
            string stShown = string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
            Assert.Empty(Ide.Messages);
            Assert.Contains("A value of the base or target range is empty (Conversion: Level, Setting: Target end value)", stShown);
            // The build output must name the application selected in the tree.
            Assert.Contains("of '" + stApp + "'", stShown);
        }

        [Fact]
        public void FindAndReplaceReachTheFieldsOfTheConversionTypes()
        {
            // Unique names keep find from matching text left by other tests in the same project.
            string stOld = Ide.Unique("kScale"), stNew = Ide.Unique("kGain");
            Add("Temp", OnlyFactor);
            _editor.SelectConversion("Temp");
            ((TypeOnlyFactorControl)_editor.TypeControl).Factor = stOld + " * 2";
            Add("Press", OffsetAndFactor);
            _editor.SelectConversion("Press");
            ((TypeOffsetAndFactorControl)_editor.TypeControl).Offset = "1 + " + stOld;

            // Hits list the object, conversion and setting field, with Press before Temp, followed
            // by the count.
            Assert.Equal("UnitConversion: Conversion: Press, Setting: Offset\nUnitConversion: Conversion: Temp, Setting: Factor\nFound 2 times.", Printed("find " + stOld));
            Printed("replace " + stOld + " " + stNew);
            Assert.Equal("* " + stNew + " * 2", Stored.GetConversion("Temp").ConversionSetting);
            // The offset text comes last in Press's setting, so only its end is checked.
            Assert.EndsWith("+ 1 + " + stNew, Stored.GetConversion("Press").ConversionSetting);
            Assert.Equal("Found 0 times.", Printed("find " + stOld));
            // Replace given only one argument throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Host.Batch("replace " + stNew));
        }
    
        [Fact]
        public void AConditionChosenInTheTableIsTypedBelowItAndGuardsTheGeneratedConversion()
        {
            ConversionTableNode temp = Add("Temp", OnlyFactor);
            _editor.SelectConversion("Temp");
            // Condition value 2 selects ConversionCondition.Variable. Its base and value are typed
            // into the text boxes below the table, and the cell shows them as "base==value".
            temp.SetValue(Condition, 2);
            _editor.Controls.Find("ConditionBase", true)[0].Text = "bMetric";
            _editor.Controls.Find("ConditionValue", true)[0].Text = "TRUE";
            Assert.Equal(ConversionCondition.Variable, Stored.GetConversion("Temp").ConversionCondition);
            Assert.Equal("bMetric==TRUE", temp.GetValue(ConditionValue));
            // With the default factor of 1, the conversion runs only when the condition holds.
            // Otherwise the value passes through unchanged.
            Assert.Contains("IF (bMetric) = (TRUE) THEN\n    Convert := rValue * (1);\nELSE\n    Convert := rValue;\nEND_IF;", Printed("object show " + _stPath));

            // Condition value 1 takes a semicolon-separated list. "de; en" becomes two
            // CURRENTLANGUAGE comparisons joined by OR.
            temp.SetValue(Condition, 1);
            _editor.Controls.Find("ConditionBase", true)[0].Text = "de; en";
            Assert.Equal("de; en", Stored.GetConversion("Temp").ConditionValue);
            Assert.Contains("IF VisuElems.CURRENTLANGUAGE = 'de' OR VisuElems.CURRENTLANGUAGE = 'en'  THEN", Printed("object show " + _stPath));
        }
    
        /// <summary>Chooses each conversion in the empty last row of the switchable conversion's table and types its condition value.</summary>
        private TypeSwitchableControl AddEntries(string stConversion, params string[][] entries)
        {
            // Each entry is a pair of the target conversion's name and its condition value.
            _editor.SelectConversion(stConversion);
            TypeSwitchableControl control = (TypeSwitchableControl)_editor.TypeControl;
            foreach (string[] entry in entries)
            {
                ITreeTableNode empty = control.Model.Sentinel.GetChild(control.Model.Sentinel.ChildCount - 1);
                // Choosing a conversion in the empty row adds an entry and a new empty row. The
                // filled row therefore sits at ChildCount - 2, and it is selected so that the
                // SwitchConditionValue box edits it.
                empty.SetValue(0, control.Model.GetComboBoxIndexByRefConvName(entry[0]));
                control.SelectEntry(control.Model.Sentinel.ChildCount - 2);
                control.Controls.Find("SwitchConditionValue", true)[0].Text = entry[1];
            }
            return control;
        }

        [Fact]
        public void ASwitchableConversionCallsTheConversionOfTheLanguageOrReportsAnEntryThatIsNoComparison()
        {
            Add("Celsius", OnlyFactor);
            Add("Fahrenheit", OffsetAndFactor);
            ConversionTableNode temp = Add("Temp", Switchable);
            temp.SetValue(Condition, 1);
            AddEntries("Temp", new[] { "Celsius", "de" }, new[] { "Fahrenheit", "en; fr" });
            // Entries are stored as "conversion: value" pairs separated by "; ". A value that
            // itself holds "; " reads the same way.
            Assert.Equal("Celsius: de; Fahrenheit: en; fr", Stored.GetConversion("Temp").ConversionSetting);
            // The first entry opens the IF, later entries become ELSIF branches calling the target
            // conversion, and ELSE passes the value through.
            Assert.Contains("IF VisuElems.CURRENTLANGUAGE = 'de' THEN\n        Convert := UnitConversion.Celsius.Convert(rValue);\n"
                + "    ELSIF VisuElems.CURRENTLANGUAGE = 'en' OR VisuElems.CURRENTLANGUAGE = 'fr' THEN\n        Convert := UnitConversion.Fahrenheit.Convert(rValue);\n"
                + "    ELSE\n        Convert := rValue;\n    END_IF;", Printed("object show " + _stPath));

            // Under the variable condition, the language value "de" is no "variable==value"
            // comparison, which the build reports.
            temp.SetValue(Condition, 2);
            Assert.Contains("The condition value of the entry is no comparison (variable==value)", Printed("build application " + _stPath.Split('/')[0]));
        }
    
        [Fact]
        public void SwitchableEntriesCopiedFromOneConversionArePastedIntoAnother()
        {
            Add("Celsius", OnlyFactor);
            Add("Fahrenheit", OffsetAndFactor);
            Add("Temp", Switchable).SetValue(Condition, 1);
            Add("Display", Switchable).SetValue(Condition, 1);
            TypeSwitchableControl temp = AddEntries("Temp", new[] { "Celsius", "de" }, new[] { "Fahrenheit", "en" });
            // Entries 0 and 1, both rows of Temp, are selected and copied.
            temp.SelectEntry(0, 1);
            temp.Copy();

            _editor.SelectConversion("Display");
            ((TypeSwitchableControl)_editor.TypeControl).Paste();
            Assert.Equal("Celsius: de; Fahrenheit: en", Stored.GetConversion("Display").ConversionSetting);
            // Pasted entries are numbered again from 1 within the receiving conversion.
            Assert.Equal(new[] { 1, 2 }, ((TypeSwitchableObject)Stored.GetConversion("Display").ConversionType).Entries.Select(e => e.EntryId));
        }
    
        [Fact]
        public void RenamingAGlobalVariableRenamesItInTheConversions()
        {
            string stApp = _stPath.Split('/')[0], stGvl = Ide.Unique("Gvl");
            Add("Temp", OnlyFactor);
            _editor.SelectConversion("Temp");
            ((TypeOnlyFactorControl)_editor.TypeControl).Factor = "gScale * 2";
            Host.Batch("object addbelow " + stApp + " GVL " + stGvl + " \"VAR_GLOBAL\\n  gScale : REAL;\\nEND_VAR\"");
            // The refactoring prompts are static delegates. They are replaced so the rename runs
            // without dialogs and are restored in finally, even if the rename throws, so later
            // tests get the originals.
            var askName = PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName;
            var askAutomatic = PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename;
            PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName = op => "gGain";
            PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename = st => DialogResult.Yes;
            try
            {
                Host.Batch("editor open " + stGvl);
                Host.Batch("editor caret 0 2 3");
                Ide.Click("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}");
            }
            finally
            {
                PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName = askName;
                PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename = askAutomatic;
            }
            Assert.Contains("gGain : REAL;", Ide.Text(stGvl, 0));
            // The rename reaches the factor expression of the conversion as well as the
            // declaration in the global variable list.
            Assert.Equal("* gGain * 2", Stored.GetConversion("Temp").ConversionSetting);
        }
    }
}
