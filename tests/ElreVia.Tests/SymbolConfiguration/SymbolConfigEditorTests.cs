/*
 * Drives the symbol configuration editor of a built application through host batch commands, then
 * checks both the tree shown in the editor and the selection stored on the object. A second test
 * calls the editor's item utilities directly with stub signatures to check how library signatures
 * are grouped into namespaces. The constructor starts the IDE with a window before every test, and
 * Dispose closes it. The "TextEditing" collection keeps these tests from running at the same time
 * as other tests on the shared IDE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.SymbolConfigEditor;
using PELTELOR.ElreVia.SymbolConfigObject;
using Xunit;

namespace ElreVia.Tests.SymbolConfiguration
{
    /// <summary>The symbol configuration editor (105) on a symbol configuration (129) of a built application.</summary>
    [Collection("TextEditing")]
    public class SymbolConfigEditorTests : IDisposable
    {
        public SymbolConfigEditorTests() => Ide.Start(true);

        public void Dispose() => Ide.CloseWindow();

        /// <summary>
        /// Renders an item and its children as Name(child,child), leaving leaves bare, so a whole
        /// hierarchy can be compared as one string.
        /// </summary>
        private static string Tree(SymbolItem item) =>
            item.Name + (item.ChildCount == 0 ? "" : "(" + string.Join(",", item.Select(Tree)) + ")");

        /// <summary>
        /// Uses the same form for the editor's tree view and puts "[x]" before each checked node.
        /// </summary>
        private static string Tree(System.Windows.Forms.TreeNode node) =>
            (node.Checked ? "[x]" : "") + node.Text + (node.Nodes.Count == 0 ? "" : "(" + string.Join(",", node.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(Tree)) + ")");

        [Fact]
        public void VariablesOfTheBuiltApplicationArePickedInTheTree()
        {
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nCount : INT;\\n rLevel : REAL;\\nEND_VAR\" \"nCount := nCount + 1;\"");
            Host.Batch("object addbelow " + stApp + " GVL GVL_Io \"VAR_GLOBAL\\n bStart : BOOL;\\nEND_VAR\"");
            Host.Batch("object addbelow " + stApp + " \"Symbol Configuration\"");
            Host.Batch("build application " + stApp);
            Host.Batch("editor open " + stApp + "/SymbolConfiguration");
            Host.Batch("symbols select " + stApp + ".Variables.PLC_PRG.rLevel " + stApp + ".Variables.GVL_Io.bStart");
            // Selecting and then deselecting bStart leaves rLevel as the only selected symbol.
            Host.Batch("symbols deselect " + stApp + ".Variables.GVL_Io.bStart");
            // An unknown variable path throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Host.Batch("symbols select " + stApp + ".Variables.PLC_PRG.nMissing"));

            var tree = ((SymbolConfigEditor)EditorViews.ActiveView).Controls.OfType<System.Windows.Forms.TreeView>().Single();
            Assert.Equal(stApp + "(Variables(GVL_Io(bStart),PLC_PRG(nCount,[x]rLevel)))", Tree(tree.Nodes[0]));
            // Stored symbols omit the application name and the ".Variables" part of the path used
            // in the batch command.
            Assert.Equal(new[] { "PLC_PRG.rLevel" }, ((ISymbolConfigObject)Ide.Object(stApp + "/SymbolConfiguration")).SelectedSymbols.ToArray());
        }

        /// <summary>
        /// A stub signature without variables; only its name and library id affect the grouping.
        /// </summary>
        private class Sign : ISymbolConfigSignature
        {
            public Sign(string stName, string stLibraryId) { Name = stName; LibraryId = stLibraryId; }
            public string Name { get; }
            public string LibraryId { get; }
            public IVariable[] Variables => new IVariable[0];
        }

        private class Config : ISymbolConfigObject
        {
            public IMetaObject MetaObject { get; set; }
            public bool CanRename => true;
            /// <summary>
            /// Maps "Util" and "Math" to namespace paths under "Lib". Any other library id, such as
            /// "Old", gets null.
            /// </summary>
            public string[] CalculateNamespace(string stLibraryId) =>
                stLibraryId == "Util" ? new[] { "Lib", "Util" } : stLibraryId == "Math" ? new[] { "Lib", "Math" } : null;
            public ISymbolConfigSignature[] GetSignatures() => null;
            public ICollection<string> SelectedSymbols => null;
        }

        [Fact]
        public void LibrarySignaturesGoUnderSharedNamespacesAndAMissingLibraryIsReported()
        {
            Config config = new Config();
            // Two signatures have no library, two share "Util", one is in "Math", and "Old" has no
            // namespace in the stub configuration.
            ISymbolConfigSignature[] signs = { new Sign("Timers", "Util"), new Sign("Main", null), new Sign("Counters", "Util"),
                new Sign("Trig", "Math"), new Sign("Gone", "Old"), new Sign("Aux", null) };
            SymbolItem sentinel = SymbolItem.CreateStructuringItem(null, "App", null);
            var table = ItemUtilities.CreateLib2NamespaceTable(config, signs, new ISymbolConfigSignature[0]);
            bool bShown;
            ItemUtilities.AddSignatureItemsHierarchically(config, signs, sentinel, null, table, true, out bShown, true);

            // Signatures without a library come first at the root, by name (Aux, Main), followed
            // by Lib. Inside Lib, children are sorted too, so Counters comes before Timers.
            Assert.Equal("App(Aux,Main,Lib(Math(Trig),Util(Counters,Timers)))", Tree(sentinel));
            Assert.True(bShown);
            // The signature whose library "Old" has no namespace is reported as a bulleted line in
            // the IDE messages.
            Assert.Contains(Ide.Messages, m => m.Contains("\t• Old"));
        }
    }
}
