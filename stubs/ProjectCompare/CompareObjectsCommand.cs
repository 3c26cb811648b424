// Stand-in for the IDE platform: "compare LEFT RIGHT [accept all|N...]" compares two objects of
// the primary project in the compare view that an embedded diff viewer factory makes for their
// type, prints the rows and the differences, and with "accept" takes the named differences (or
// all: at once where the view sets accept states) from the right object into the left one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Form = System.Windows.Forms.Form;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    [TypeGuid("{3B7E2D91-6C4A-4F85-A1D3-9E0C5B28F417}")]
    public class CompareObjectsCommand : ICommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "compare" };

        public string Name => "Compare objects";

        public string Description => "Compares two objects and takes differences from the right one into the left one.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 2 || (arguments.Length > 2 && !string.Equals(arguments[2], "accept", StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Give the left and the right object, then optionally: accept all|N...");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObject left = SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(arguments[0]));
            IMetaObject right = SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(arguments[1]));
            if (left.Object.GetType() != right.Object.GetType())
                throw new ArgumentException("'" + left.Name + "' and '" + right.Name + "' are objects of different types.");
            IEmbeddedDiffViewerFactory factory = ComponentManager.Singleton.GetTypeGuids(typeof(IEmbeddedDiffViewerFactory))
                .Select(g => (IEmbeddedDiffViewerFactory)ComponentManager.Singleton.CreateInstance(g))
                .FirstOrDefault(f => f.AcceptsObjectType(left.Object.GetType(), left.EmbeddedObjectTypes));
            if (factory == null)
                throw new ArgumentException("No compare view compares objects like '" + left.Name + "'.");
            IEmbeddedDiffViewer viewer = factory.Create(nProject, left.ObjectGuid, nProject, right.ObjectGuid, false, false, false, left.Name, right.Name);
            // The view in a window, a pane of it focused, as the user clicks into it: a view (the
            // CFC chart's) steps through the differences of the pane that has the focus. Its
            // editors look at the main window, which console mode lacks: one stands hidden meanwhile.
            using (Frame frame = SystemInstances.Engine.Frame == null ? new Frame() : null)
            using (Form form = new Form { ShowInTaskbar = false })
            {
                form.Controls.Add(viewer.EmbeddedControl);
                form.Show();
                viewer.Panes.Last().Focus();
                viewer.UpdateContents(false);
                if (arguments.Length == 4 && arguments[3] == "all" && viewer is IEmbeddedDiffViewer2 viewer2)
                    viewer2.SetAllAcceptStates(AcceptState.Accepted);
                else if (arguments.Length > 2)
                    Accept(viewer, arguments.Contains("all") ? null : new SortedSet<int>(arguments.Skip(3).Select(int.Parse)));
                Print(viewer.LeftLabel + " | " + viewer.RightLabel);
                if (viewer is GenericDiffViewer generic)
                    foreach (string stLine in generic.Lines)
                        Print(stLine);
                Print(string.Format("{0} only left, {1} only right, {2} changed.", viewer.AdditionsCount, viewer.DeletionsCount, viewer.ChangesCount));
                bool bDirty = viewer.IsDirty();
                viewer.Finish(bDirty);
                if (bDirty)
                    Print("Merged into '" + left.Name + "'.");
            }
        }

        /// <summary>
        /// Steps to each wanted difference (all with null) with the view's "next difference" and
        /// takes it over. A view that lost its selection with the accept (the CFC chart's starts
        /// at the top again) is stepped back to its first difference and on from there.
        /// </summary>
        private static void Accept(IEmbeddedDiffViewer viewer, SortedSet<int> wanted)
        {
            int nAt = 0;
            while ((wanted == null || wanted.Any(n => n > nAt)) && viewer.CanNextDiff)
            {
                viewer.NextDiff();
                nAt++;
                if (wanted != null && !wanted.Contains(nAt))
                    continue;
                if (viewer.CanAcceptBlock)
                    viewer.AcceptBlock();
                else if (viewer.CanAcceptSingle)
                    viewer.AcceptSingle();
                if (viewer is IEmbeddedDiffViewer2 viewer2 && viewer2.CurrentDiffState.GetValueOrDefault() == DiffState.Same)
                {
                    while (viewer.CanPreviousDiff)
                        viewer.PreviousDiff();
                    int nFirst = viewer2.CurrentDiffState.GetValueOrDefault() == DiffState.Same ? 0 : 1;
                    for (; nFirst < nAt && viewer.CanNextDiff; nFirst++)
                        viewer.NextDiff();
                }
            }
        }

        private static void Print(string stText)
        {
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
        }
    }
}
