using System.Reflection;
using PELTELOR.ElreVia.VisualElem;
using Xunit;

namespace ElreVia.Tests.VisualElem
{
    public class FrameSelectionTests
    {
        private static GlobalFrameSelection OldFile(string stAssignDirectlyOld)
        {
            GlobalFrameSelection selection = new GlobalFrameSelection();
            typeof(GlobalFrameSelection).GetField("stAssignDirectlyOld", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(selection, stAssignDirectlyOld);
            return selection;
        }

        [Fact]
        public void GlobalSelectionIsStoredAndOldInterfaceAssignmentsAreMigrated()
        {
            Host.Start();
            GlobalFrameSelection selection = OldFile("App.PLC_PRG.Visu.GENELEMINST1.iFrame");
            selection.Type = GlobalAssignType.Expression;
            selection.AssignExpression = "PLC_PRG.iFrame + 1";

            GlobalFrameSelection loaded = (GlobalFrameSelection)selection.Clone();

            Assert.Equal(GlobalAssignType.Expression, loaded.Type);
            Assert.Equal("PLC_PRG.iFrame + 1", loaded.AssignExpression);
            Assert.Equal("Visu.GENELEMINST1.iFrame", loaded.AssignDirectly);
            Assert.Equal("PLC_PRG.iFrame", ((GlobalFrameSelection)OldFile("PLC_PRG.iFrame").Clone()).AssignDirectly);
            Assert.Equal("Visu.GENELEMINST1.iFrame", ((GlobalFrameSelection)loaded.Clone()).AssignDirectly);
        }

        [Fact]
        public void LocalSelectionIsValidOnlyWithFrameAndIndex()
        {
            Host.Start();
            SelectedFrameInfo info = new SelectedFrameInfo { FrameElement = System.Guid.NewGuid(), SelectedIndex = 2 };
            SelectedFrameInfo loaded = (SelectedFrameInfo)info.Clone();
            Assert.True(loaded.Valid);
            Assert.Equal(info.FrameElement, loaded.FrameElement);
            loaded.Invalidate();
            Assert.False(loaded.Valid);
        }
    }
}
