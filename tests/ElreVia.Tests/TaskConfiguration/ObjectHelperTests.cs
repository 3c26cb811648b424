/*
 * Exercises small helpers of the task configuration, object commands, object manager and
 * navigator. These include factories that limit how many objects of a kind a parent may hold,
 * equality for pasted stream entries, stable node sorting, pasting in the project tree, the
 * pasted-object list, the task editor's POU model and the navigator's project model. Most tests
 * start the IDE and create objects with host batch commands under unique names, so they can share
 * one project. Only the window test opens the frame, and it closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.ObjectCommands;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia.TaskConfigUtilities;
using PELTELOR.ElreVia.TaskEditor;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.TaskConfiguration
{
    /// <summary>The small helpers of the task configuration, the object commands and the object manager (131, 045, 066, 071, 046, 102).</summary>
    [Collection("TextEditing")]
    public class ObjectHelperTests
    {
        [Fact]
        public void ATaskAddedToAnApplicationCarriesTheTaskGuidOfTheUtilities()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stTask = Ide.Unique("Task");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Task " + stTask + " PLC_PRG");
            // The type guid is read from the attribute on the object's class and compared with the
            // one the utilities declare.
            Assert.Equal(Guids.TaskObject, TypeGuidAttribute.FromObject(Ide.Object(stApp + "/" + stTask)).Guid);
        }

        [Fact]
        public void AnApplicationTakesOneTaskConfiguration()
        {
            Ide.Start();
            IObjectFactory config = ObjectFactories.All.Single(f => f.Name == "Task Configuration");
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            ObjectFactories.Add(config, Ide.Find(stApp), new string[0]);
            // Adding a second task configuration below the same application throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ObjectFactories.Add(config, Ide.Find(stApp), new string[0]));
        }

        [Fact]
        public void PastedEntriesOfTheSameObjectCountOnce()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stA = Ide.Unique("Gvl"), stB = Ide.Unique("Gvl");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stA);
            Host.Batch("object addbelow " + stApp + " GVL " + stB);
            // Each call creates a new entry, so it is the comparer, not reference identity, that
            // folds the two entries for stA into one.
            Func<string, ISVObjectStreamEntry> entry = st => new SVObjectStreamEntry(SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, Ide.Find(stApp + "/" + st)));
            var entries = new[] { entry(stA), entry(stB), entry(stA) };
            Assert.Equal(2, new HashSet<ISVObjectStreamEntry>(entries, SVObjectStreamEntryComparer.Singleton).Count);
            // An entry compared with null is unequal, while two nulls are equal.
            Assert.False(SVObjectStreamEntryComparer.Singleton.Equals(entries[0], null));
            Assert.True(SVObjectStreamEntryComparer.Singleton.Equals(null, null));
        }

        [Fact]
        public void OnePlcLogicPerDeviceAndItBringsTheDeviceApplication()
        {
            Ide.Start();
            IObjectFactory device = ObjectFactories.All.Single(f => f.Name == "Device");
            IObjectFactory plcLogic = ObjectFactories.All.Single(f => f.Name == "Plc Logic");
            // Guid.Empty as the parent places the device at the top of the project; the string
            // selects the device description.
            IMetaObject dev = ObjectFactories.Add(device, Guid.Empty, new[] { "Demo Motion Controller" });
            IMetaObject logic = ObjectFactories.Add(plcLogic, dev.ObjectGuid, new string[0]);
            // Single fails unless the Plc Logic object holds exactly one sub-object, the
            // application.
            IMetaObjectStub app = SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, logic.SubObjectGuids.Single());
            Assert.Equal("DeviceApplication", app.Name);
            // A second Plc Logic on the same device throws, and so does one with no device parent.
            Assert.Throws<InvalidOperationException>(() => ObjectFactories.Add(plcLogic, dev.ObjectGuid, new string[0]));
            Assert.Throws<InvalidOperationException>(() => ObjectFactories.Add(plcLogic, Guid.Empty, new string[0]));
        }

        [Fact]
        public void NodesSortStablyByLevelAndByIndexAmongSiblings()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stA = Ide.Unique("Gvl"), stB = Ide.Unique("Gvl");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stA);
            Host.Batch("object addbelow " + stApp + " GVL " + stB);
            Func<string, ISVNode> node = st => new SVNode(Ide.Project, Ide.Find(st));
            // The nodes are given child first, then the parent, then the second child.
            ISVNode[] nodes = { node(stApp + "/" + stA), node(stApp), node(stApp + "/" + stB) };
            // Sorting by level puts the application first, and the stable sort keeps stA before
            // stB as given.
            Assert.Equal(new[] { stApp, stA, stB }, StableSortSVNodeComparer.Sort(nodes, new NodeLevelComparer()).Select(n => n.GetMetaObjectStub().Name));
            // With true, the index comparer reverses sibling order, so stB, added second, comes
            // first.
            Assert.Equal(new[] { stB, stA }, StableSortSVNodeComparer.Sort(new[] { nodes[0], nodes[2] }, new IndexComparerForSVNodes(true)).Select(n => n.GetMetaObjectStub().Name));
        }

        [Fact]
        public void ObjectsPastedInTheWindowComeBelowTheSelectedObjectUniquelyNamedAndTheFirstIsSelected()
        {
            Ide.Start(true);
            var frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                string stApp = Ide.Unique("App"), stOther = Ide.Unique("App"), stGvl = Ide.Unique("Gvl");
                Host.Batch("object add Application " + stApp);
                Host.Batch("object addbelow " + stApp + " GVL " + stGvl);
                Host.Batch("object add Application " + stOther);
                // Tree nodes are keyed by the text of the object's guid and searched at all
                // depths.
                Func<string, TreeNode> node = st => frame.ProjectTree.Nodes.Find(Ide.Find(st).ToString(), true).Single();
                frame.ProjectTree.SelectedNode = node(stApp + "/" + stGvl);
                // The first command runs with the GVL selected, and the second with the other
                // application selected. The asserts show that the second places a copy of the GVL
                // below that application and selects it.
                Ide.Click("{1F70A431-71E8-4FDC-817A-01677178DA93}");
                frame.ProjectTree.SelectedNode = node(stOther);
                Ide.Click("{6EA1EE6E-2239-4C2C-B378-E855863B2230}");
                Assert.Same(node(stOther + "/" + stGvl), frame.ProjectTree.SelectedNode);
                frame.ProjectTree.SelectedNode = node(stOther);
                Ide.Click("{6EA1EE6E-2239-4C2C-B378-E855863B2230}");
                // The second copy is named with "_1" appended, so it does not clash with the
                // first.
                Assert.Same(node(stOther + "/" + stGvl + "_1"), frame.ProjectTree.SelectedNode);
                // Node text is split at the first space so that only the object name is compared.
                Assert.Equal(new[] { stGvl, stGvl + "_1" }, node(stOther).Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            }
            finally
            {
                // The window is closed even when an assert fails, so later tests in the collection
                // start without it.
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void ThePastedListKeepsPastedObjectsAndRefusesForeignOnesWhenRead()
        {
            var list = new PastedObjectList();
            var a = new PastedObject(Guid.NewGuid());
            list.Add(a);
            list.Add(new PastedObject(Guid.NewGuid()));
            Assert.True(list.Remove(a));
            // Remove returns true for an object it holds and false once that object is gone.
            Assert.False(list.Remove(a));
            // Inner takes any object, so a string can be added; the typed ToList then throws
            // InvalidCastException on it.
            list.Inner.Add("foreign");
            Assert.Throws<InvalidCastException>(() => list.ToList());
        }

        [Fact]
        public void TheTaskEditorListsTheCallsOfATaskAndRenamesThem()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stTask = Ide.Unique("Task");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Task " + stTask + " PrgA PrgB");
            // The model reads the task through its window, so the window must be set before
            // Refill.
            var model = new POUModel { taskConfigWindow = new TaskConfigWindow(Ide.Project, Ide.Find(stApp + "/" + stTask)) };
            model.Refill();
            Assert.Equal(new[] { "POU", "Comment" }, model.Columns.Select(c => c.Text));
            // Column 0 of each child row is a POU name, in the order given to the task command.
            Assert.Equal(new object[] { "PrgA", "PrgB" }, Enumerable.Range(0, 2).Select(i => model.Sentinel.GetChild(i).GetValue(0)));
            // SetValue writes through to the task object: column 0 renames the POU and column 1
            // sets its comment.
            model.Sentinel.GetChild(1).SetValue(0, "PrgC");
            model.Sentinel.GetChild(1).SetValue(1, "renamed");
            var task = (PELTELOR.ElreVia.TaskConfig.ITaskObject)Ide.Object(stApp + "/" + stTask);
            Assert.Equal("PrgC", task.POUs[1].Name);
            Assert.Equal("renamed", task.POUs[1].Comment);
            Assert.Equal("Freewheeling", new CBTypeItem(PELTELOR.ElreVia.TaskConfig.KindOfTask.Freewheeling).ToString());
        }

        [Fact]
        public void TheNavigatorFillsFromTheProjectFollowsItSortsAndFinds()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stGvlB = Ide.Unique("B"), stPouA = Ide.Unique("A"), stGvlC = Ide.Unique("C");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stGvlB);
            Host.Batch("object addbelow " + stApp + " POU " + stPouA);
            using (var navigator = new NavigatorControl())
            {
                ProjectModel model = navigator.ProjectModel;
                // Reads the application's child names from the model afresh on each call, so later
                // project changes are seen.
                Func<string[]> below = () =>
                {
                    ObjectNode app = model.GetObjectNode(Ide.Find(stApp));
                    return Enumerable.Range(0, app.ChildCount).Select(i => ((ObjectNode)app.GetChild(i)).OrgName).ToArray();
                };
                // By default, children are sorted by type and then by name, so the GVL comes
                // before the POU.
                Assert.Equal(new[] { stGvlB, stPouA }, below());
                Host.Batch("object addbelow " + stApp + " GVL " + stGvlC);
                // The model follows the project, and the new GVL appears in sorted place without a
                // refill.
                Assert.Equal(new[] { stGvlB, stGvlC, stPouA }, below());
                model.SortByType = false;
                model.SortAscending = false;
                model.Sort();
                // With type sorting off and descending name order, C comes before B, and the POU
                // "A" comes last.
                Assert.Equal(new[] { stGvlC, stGvlB, stPouA }, below());
                // An empty substring matches everything, and the "GVLObject" filter keeps only
                // GVLs; results are narrowed to this application's children because the project
                // holds other tests' objects.
                Assert.Equal(new[] { stGvlC, stGvlB }, navigator.Find(string.Empty, SearchCriteria.MatchSubstring, "GVLObject")
                    .Select(n => n.ObjectNode).Where(n => n.Parent == model.GetObjectNode(Ide.Find(stApp))).Select(n => n.OrgName));
                // A whole-name match ignores case.
                Assert.Equal(stPouA, navigator.Find(stPouA.ToLowerInvariant(), SearchCriteria.MatchWholeName, null).Single().ObjectNode.OrgName);
                // A prefix search for the name without its first letter finds nothing.
                Assert.Empty(navigator.Find(stPouA.Substring(1), SearchCriteria.MatchPrefix, null));
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find(stApp + "/" + stGvlB));
                // Removing an object from the project also removes its node from the model.
                Assert.Equal(new[] { stGvlC, stPouA }, below());
            }
        }
    }
}
