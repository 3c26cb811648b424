using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.UnitConversionEditor;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls;
using PELTELOR.ElreVia.UnitConversionObject;
using Xunit;

namespace ElreVia.Tests.UnitConversion
{
    /// <summary>The unit-conversion editor (064) opened on a unit-conversion object, its table and the type controls.</summary>
    [Collection("TextEditing")]
    public class UnitConversionEditorTests : IDisposable
    {
        private const int OnlyFactor = 20, OffsetAndFactor = 30, Range = 40;
        private const int Name = 0, TypeColumn = 1, Setting = 2;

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

        private IUnitConversionObject Stored => (IUnitConversionObject)Ide.Object(_stPath);

        private ITreeTableNode Sentinel => _editor.Controls.OfType<TreeTableView>().Single().Model.Sentinel;

        /// <summary>Types a name in the empty last row and chooses a type, as the user does in the table.</summary>
        private ConversionTableNode Add(string stName, int nType)
        {
            ConversionTableNode empty = (ConversionTableNode)Sentinel.GetChild(Sentinel.ChildCount - 1);
            empty.SetValue(Name, stName);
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
            Assert.Equal(new[] { 1, 2 }, Stored.ConversionList.Select(c => c.ConversionId));
            Assert.Equal("* 1", temp.GetValue(Setting));
            Assert.Equal("", ((ConversionTableNode)Sentinel.GetChild(2)).GetValue(Name));

            _editor.SelectConversion("Temp");
            ((TypeOnlyFactorControl)_editor.TypeControl).Factor = "2.5";
            Assert.Equal("* 2.5", Stored.GetConversion("Temp").ConversionSetting);
            Assert.Equal("* 2.5", temp.GetValue(Setting));

            _editor.SelectConversion("Press");
            TypeOffsetAndFactorControl press = (TypeOffsetAndFactorControl)_editor.TypeControl;
            press.Factor = "10";
            press.Offset = "-3";
            IConversionTypeGeneratesSTCode code = (IConversionTypeGeneratesSTCode)Stored.GetConversion("Press").ConversionType;
            IMessage message;
            List<string> variables;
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
            press.SetValue(Name, "temp");
            Assert.Equal("Press", press.Conversion.ConversionName);
            press.SetValue(Name, "Flow");
            Assert.NotNull(Stored.GetConversion("Flow"));
            press.SetValue(Name, "");
            Assert.Equal(new[] { "Temp" }, Stored.ConversionList.Select(c => c.ConversionName));
        }
    
        [Fact]
        public void ARangeWithAnEmptyBoundGivesTheRangeMessageAtThatBound()
        {
            Add("Level", Range);
            _editor.SelectConversion("Level");
            TypeBaseAndTargetRangeControl range = (TypeBaseAndTargetRangeControl)_editor.TypeControl;
            range.BaseEnd = "";
            range.TargetEnd = "100";
            IUnitConversionBase level = Stored.GetConversion("Level");
            Assert.Equal("[0,] -> [0, 100]", level.ConversionSetting);
            IMessage message;
            List<string> variables;
            string stCode = ((IConversionTypeGeneratesSTCode)level.ConversionType).GetConversionExpression("rValue", level, Ide.Project, Guid.Empty, out message, out variables);
            Assert.Equal("rValue", stCode);
            Assert.Equal("A value of the base or target range is empty", message.Text);
            Assert.Equal("Conversion: Level, Setting: Base end value", ((IUnitConversionObject2)Stored).GetPositionText(message.Position << 16));
        }
    }
}
