/*
 * For each test, creates a fresh application with three data sources, two browsing alarm classes
 * and groups and one browsing nothing, then opens its remote-alarms editor after an update. Tree
 * flattens the editor's tree into |-joined rows, so whole states can be compared before and after
 * delete, undo and redo. The collection attribute keeps these tests apart from other tests of the
 * same collection that share the IDE.
 */
using System;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.RemoteAlarms
{
    /// <summary>The remote-alarms editor (026) opened on the remote alarms of an application with its data sources (008).</summary>
    [Collection("TextEditing")]
    public class RemoteAlarmsEditorTests : IDisposable
    {
        /// <summary>
        /// Rows in depth-first order: source, application, classes, then groups with their counts.
        /// </summary>
        private const string Full = "PlcA|LineApp|Error|Warning|Motors 3|Valves 2|PlcB|PumpApp|Error|Pumps 4";
        private readonly string _stApp;

        public RemoteAlarmsEditorTests()
        {
            Ide.Start(true);
            // A unique name keeps each test's application apart in the shared IDE.
            _stApp = Ide.Unique("App");
            Host.Batch("object add Application " + _stApp);
            Host.Batch("object addbelow " + _stApp + " \"Data Sources\"");
            foreach (string stSource in new[] { "PlcA", "PlcB", "PlcC" })
                Host.Batch("object addbelow " + _stApp + "/DataSources \"Data Source\" " + stSource);
            Host.Batch("datasource browse " + _stApp + "/DataSources/PlcA LineApp class Error class Warning group Motors 3 group Valves 2");
            Host.Batch("datasource browse " + _stApp + "/DataSources/PlcB PumpApp class Error group Pumps 4");
            // PlcC browses nothing, which the update reports as not transmitted correctly.
            Host.Batch("datasource browse " + _stApp + "/DataSources/PlcC");
            Host.Batch("object addbelow " + _stApp + " \"Remote Alarms\"");
            Host.Batch("editor open " + _stApp + "/RemoteAlarms");
            Host.Batch("remotealarms update");
        }

        public void Dispose() => Ide.CloseWindow();

        /// <summary>The rows of the open editor's tree: name, then the mapping or count and the state where given.</summary>
        private static string Tree()
        {
            // The active view must hold exactly one TreeTableView, since Single throws otherwise.
            ITreeTableNode sentinel = EditorViews.ActiveView.Control.Controls.OfType<TreeTableView>().Single().Model.Sentinel;
            return string.Join("|", Rows(sentinel));
        }

        private static System.Collections.Generic.IEnumerable<string> Rows(ITreeTableNode parent)
        {
            for (int i = 0; i < parent.ChildCount; i++)
            {
                ITreeTableNode node = parent.GetChild(i);
                // Joins the first three columns and drops empty ones, so a row reads like "Motors
                // 3" or "Warning unavailable".
                yield return string.Join(" ", new[] { 0, 1, 2 }.Select(c => (string)node.GetValue(c)).Where(s => s != ""));
                foreach (string row in Rows(node))
                    yield return row;
            }
        }

        [Fact]
        public void UpdateTakesTheDataSourcesAlarmsAndUndoTakesThemBack()
        {
            Assert.Equal(Full, Tree());
            Assert.Contains(Ide.Messages, m => m.Contains("were not transmitted correctly: PlcC"));
            Host.Batch("remotealarms undo");
            // Undoing the update empties the tree altogether.
            Assert.Equal("", Tree());
            Host.Batch("remotealarms redo");
            Assert.Equal(Full, Tree());
        }

        [Fact]
        public void DeletedNodesComeBackAtTheirPlacesAndWhatTheSourcesNoLongerSendIsUnavailable()
        {
            // Deleting PlcB removes the whole source with all its children.
            Host.Batch("remotealarms delete PlcA/Warning PlcA/Motors PlcB");
            Assert.Equal("PlcA|LineApp|Error|Valves 2", Tree());
            Host.Batch("remotealarms undo");
            Assert.Equal(Full, Tree());
            Host.Batch("remotealarms redo");
            Assert.Equal("PlcA|LineApp|Error|Valves 2", Tree());
            Assert.ThrowsAny<Exception>(() => Host.Batch("remotealarms delete PlcX"));

            Host.Batch("remotealarms undo");
            // The sources now send less. On reopening, nodes no longer sent are kept in place and
            // marked unavailable.
            Host.Batch("datasource browse " + _stApp + "/DataSources/PlcA LineApp class Error group Valves 2");
            Host.Batch("datasource browse " + _stApp + "/DataSources/PlcB OtherApp");
            Host.Batch("editor open " + _stApp + "/RemoteAlarms");
            Assert.Equal("PlcA|LineApp|Error|Warning unavailable|Motors 3 unavailable|Valves 2|PlcB|PumpApp unavailable|Error unavailable|Pumps 4 unavailable", Tree());
        }
    }
}
