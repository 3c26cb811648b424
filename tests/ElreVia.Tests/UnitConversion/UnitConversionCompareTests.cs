/*
 * Compares two unit-conversion objects under one application and merges the right one into the
 * left through the compare batch command. Fill opens the editor on each object and types rows into
 * its table. Printed returns only the script messages that a single batch command produced. The
 * test first checks the printed difference markers, then accepts one numbered change and then all
 * of them, and reads the left object again after each step. Each test starts the IDE and closes
 * its window on dispose, and the shared xUnit collection keeps these tests from running in
 * parallel with the other text-editing tests.
 */
using System;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.UnitConversionEditor;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls;
using PELTELOR.ElreVia.UnitConversionObject;
using Xunit;

namespace ElreVia.Tests.UnitConversion
{
    /// <summary>Compare and merge of two unit-conversion objects (064's content provider in the platform's compare view).</summary>
    [Collection("TextEditing")]
    public class UnitConversionCompareTests : IDisposable
    {
        /// <summary>
        /// These are values written into the table's type column. Fill sets a factor only when the
        /// chosen type shows a TypeOnlyFactorControl, so an OffsetAndFactor conversion keeps its
        /// default setting.
        /// </summary>
        private const int OnlyFactor = 20, OffsetAndFactor = 30;

        public UnitConversionCompareTests() => Ide.Start(true);

        public void Dispose() => Ide.CloseWindow();

        /// <summary>Opens the editor on the object and types the conversions (name, type, factor) into its table.</summary>
        private static void Fill(string stPath, params (string Name, int Type, string Factor)[] conversions)
        {
            Host.Batch("editor open " + stPath);
            UnitConversionEditor editor = (UnitConversionEditor)EditorViews.ActiveView;
            ITreeTableNode sentinel = editor.Controls.OfType<TreeTableView>().Single().Model.Sentinel;
            // The name goes into the last, empty row. That row then moves up to ChildCount - 2
            // because a new empty row is appended below it, so the type is written there.
            foreach (var c in conversions)
            {
                ((ConversionTableNode)sentinel.GetChild(sentinel.ChildCount - 1)).SetValue(0, c.Name);
                ((ConversionTableNode)sentinel.GetChild(sentinel.ChildCount - 2)).SetValue(1, c.Type);
                // Selecting the conversion makes TypeControl the control for that conversion.
                // Without it, the factor would go to whichever conversion was selected before.
                editor.SelectConversion(c.Name);
                // A null factor is only ever paired with OffsetAndFactor, whose control fails this
                // check, so null is never assigned.
                if (editor.TypeControl is TypeOnlyFactorControl factor)
                    factor.Factor = c.Factor;
            }
        }

        private static string Printed(string stCommand)
        {
            // Counting the stored messages first lets Skip drop everything printed earlier. A
            // command that prints nothing yields an empty string.
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            Host.Batch(stCommand);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
        }

        [Fact]
        public void TheRightConversionsAreMergedIntoTheLeftObject()
        {
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Unit Conversion\"");
            Host.Batch("object addbelow " + stApp + " \"Unit Conversion\"");
            // The second object added below the same application gets the "_1" suffix.
            string stLeft = stApp + "/UnitConversion", stRight = stApp + "/UnitConversion_1";
            // The left object has Temp at 2.5 and Press. The right object has Temp at 3 and Flow
            // at 4. So Temp differs, Press exists only on the left and Flow only on the right.
            Fill(stLeft, ("Temp", OnlyFactor, "2.5"), ("Press", OffsetAndFactor, null));
            Fill(stRight, ("Temp", OnlyFactor, "3"), ("Flow", OnlyFactor, "4"));

            string stShown = Printed("compare " + stLeft + " " + stRight);
            // "~" marks the changed left line, "|" its right counterpart, "<" a left-only
            // conversion and ">" a right-only one.
            Assert.Contains("~   Setting: * 2.5", stShown);
            Assert.Contains("| Setting: * 3", stShown);
            Assert.Contains("< Press", stShown);
            Assert.Contains("> ", stShown);
            // Comparing alone must leave the left object unchanged.
            IUnitConversionObject left = (IUnitConversionObject)Ide.Object(stLeft);
            Assert.Equal("* 2.5", left.GetConversion("Temp").ConversionSetting);

            // After accepting change 7, Flow is appended with the next free id 3, while Temp and
            // Press keep ids 1 and 2.
            Printed("compare " + stLeft + " " + stRight + " accept 7");
            left = (IUnitConversionObject)Ide.Object(stLeft);
            Assert.Equal(new[] { "Temp1", "Press2", "Flow3" }, left.ConversionList.Select(c => c.ConversionName + c.ConversionId));
            // Accepting all changes makes the left object equal to the right: Press is removed and
            // Temp and Flow take the right settings, so a new compare prints no "~".
            Printed("compare " + stLeft + " " + stRight + " accept all");
            left = (IUnitConversionObject)Ide.Object(stLeft);
            Assert.Equal(new[] { "Temp", "Flow" }, left.ConversionList.Select(c => c.ConversionName));
            Assert.Equal("* 3", left.GetConversion("Temp").ConversionSetting);
            Assert.Equal("* 4", left.GetConversion("Flow").ConversionSetting);
            Assert.DoesNotContain("~", Printed("compare " + stLeft + " " + stRight));
        }
    }
}
