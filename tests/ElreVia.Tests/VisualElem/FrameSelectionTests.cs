/*
 * Tests the frame-selection settings. A global selection should keep its type and expression
 * through Clone and migrate an old-format direct assignment. A local selection should be valid
 * only while it has a frame and an index. The last test checks that "visu input" configures
 * "Change shown frame" actions on element events both locally and globally. Clone serves as the
 * store-and-load round trip in the first two tests.
 */
using System;
using System.Linq;
using System.Reflection;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using Xunit;

namespace ElreVia.Tests.VisualElem
{
    public class FrameSelectionTests
    {
        /// <summary>
        /// Reflection sets only the private old-format field, giving a selection as it would look
        /// when loaded from an older file.
        /// </summary>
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
            // "App.PLC_PRG.Visu.GENELEMINST1.iFrame" comes back as "Visu.GENELEMINST1.iFrame",
            // while "PLC_PRG.iFrame" is kept unchanged.
            Assert.Equal("Visu.GENELEMINST1.iFrame", loaded.AssignDirectly);
            Assert.Equal("PLC_PRG.iFrame", ((GlobalFrameSelection)OldFile("PLC_PRG.iFrame").Clone()).AssignDirectly);
            // Cloning the migrated selection again leaves the value as it is.
            Assert.Equal("Visu.GENELEMINST1.iFrame", ((GlobalFrameSelection)loaded.Clone()).AssignDirectly);
        }

        [Fact]
        public void LocalSelectionIsValidOnlyWithFrameAndIndex()
        {
            Host.Start();
            SelectedFrameInfo info = new SelectedFrameInfo { FrameElement = System.Guid.NewGuid(), SelectedIndex = 2 };
            SelectedFrameInfo loaded = (SelectedFrameInfo)info.Clone();
            // FrameElement and SelectedIndex are both set, so the clone is valid.
            Assert.True(loaded.Valid);
            Assert.Equal(info.FrameElement, loaded.FrameElement);
            // Invalidate leaves the clone without a valid selection.
            loaded.Invalidate();
            Assert.False(loaded.Valid);
        }
    
        [Fact]
        public void ChangeShownFrameActionsAreConfiguredLocallyAndGloballyOnElementEvents()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            string stVisu = stApp + "/Visualization";
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stVisu + " Rectangle button1 0 0 10 10");
            // The action names frame1 before it exists, so the command fails.
            Assert.ThrowsAny<Exception>(() => Host.Batch("visu input " + stVisu + " button1 OnMouseClick Always \"Change shown frame\" local frame1 2"));
            Host.Batch("visu element " + stVisu + " Frame frame1 0 20 100 100");
            Host.Batch("visu input " + stVisu + " button1 OnMouseClick Always \"Change shown frame\" local frame1 2");
            // The global expression form takes the target variable and then the index expression,
            // which ends up in IndexExpression.
            Host.Batch("visu input " + stVisu + " button1 OnMouseUp OnTrue \"Change shown frame\" global expression PLC_PRG.iFrame \"PLC_PRG.i + 1\"");
            // This event, condition and global direct combination is expected to be refused.
            Assert.ThrowsAny<Exception>(() => Host.Batch("visu input " + stVisu + " button1 OnMouseUp OnRisingEdge \"Change shown frame\" global direct PLC_PRG.iFrame 1"));

            IVisualElem[] elems = ((IVisualObject)Ide.Object(stVisu)).VisualElemList.ToArray();
            // Events are matched by name, and each is expected to hold exactly one action.
            IInputEvent[] events = elems[0].InputConfiguration.InputEvents;
            var local = (FrameSelectionChangeInputAction)events.Single(e => ((InputEvent)e).Name == "OnMouseClick").Actions.Single();
            var global = (FrameSelectionChangeInputAction)events.Single(e => ((InputEvent)e).Name == "OnMouseUp").Actions.Single();
            Assert.Equal(FrameSelectionConfigurationType.Locally, local.Type);
            // A local action refers to the frame by its element Identification, not by its
            // instance name.
            Assert.Equal(((GenericVisualElem)elems[1]).Identification, local.SelectedFrameInfo.FrameElement);
            Assert.Equal(2, local.SelectedFrameInfo.SelectedIndex);
            Assert.Equal(FrameSelectionConfigurationType.Globally, global.Type);
            Assert.Equal(GlobalAssignType.Expression, global.GlobalFrameSelection.Type);
            Assert.Equal("PLC_PRG.i + 1", global.GlobalFrameSelection.IndexExpression);
        }
    }
}
