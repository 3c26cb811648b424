// Stand-in for the visual editor (not in the tree): "visu rename VISU NAME" names a visualisation, "visu interface VISU TEXT" sets a visualisation's
// interface declaration, "visu element VISU TYPE NAME X Y W H" adds an element, "visu show VISU" prints
// its elements (type, name, place, points, a frame's visualisation, the members set, the toggle inputs), "visu property
// VISU ELEMENT PATH VALUE" sets a property of an element (as the editor's property page does), "visu frames VISU FRAME"
// opens the visual editor's frame selection dialog (136) on a frame element and keeps the visualisations chosen there,
// "visu select VISU ELEMENT" opens the visual editor on a visualisation with the element selected (so 136's alarm-table
// wizard, "visual alarmtablewizard", works on the selected alarm table).
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualEditor;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace ElreVia.VisualEditorCommands
{
    internal static class Visu
    {
        public static IMetaObject ToModify(string stPath)
        {
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(stPath));
            if (!(mo.Object is IVisualObject))
                throw new ArgumentException("'" + stPath + "' is no visualisation.");
            return mo;
        }

        public static void Print(string stText)
        {
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
        }
    }

    [TypeGuid("{E91B37D4-0C6A-4B58-92F1-7A3D5C8E06B9}")]
    public class VisuRenameCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "rename" };

        public override string Name => "Rename visualisation";

        public override string Description => "Gives a visualisation a new name.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualisation and its new name.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            SystemInstances.ObjectMgr.RenameObject(mo.ProjectHandle, mo.ObjectGuid, arguments[1]);
        }
    }

    [TypeGuid("{A4C7E913-5B2D-4F80-9E16-3D8B0C7F25E1}")]
    public class VisuInterfaceCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "interface" };

        public override string Name => "Visualisation interface";

        public override string Description => "Sets the interface declaration of a visualisation.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualisation and its interface.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            ((IVisualObject)mo.Object).Interface.Text = arguments[1].Replace("\\n", "\n");
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }
    }

    [TypeGuid("{5D81B2E6-C39A-4E07-A4F2-8B6E1D09C3A7}")]
    public class VisuElementCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "element" };

        public override string Name => "Visualisation element";

        public override string Description => "Adds an element to a visualisation.";

        public override void ExecuteBatch(string[] arguments)
        {
            int[] rect = arguments.Skip(3).Select(a => { int n; return int.TryParse(a, out n) ? n : -1; }).ToArray();
            if (arguments.Length != 7 || rect.Any(n => n < 0))
                throw new ArgumentException("Give the visualisation, the element's type and name, and X Y WIDTH HEIGHT.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            IVisualObject vo = (IVisualObject)mo.Object;
            GenericVisualElem elem = new GenericVisualElem(arguments[1], arguments[2]);
            elem.SetRect(rect[0], rect[1], rect[2], rect[3]);
            elem.OwningObjectGuid = mo.ObjectGuid;
            elem.Identification = Guid.NewGuid();
            elem.Id = vo.VisualElemList.OfType<IVisualElem6>().Select(e => e.Id).DefaultIfEmpty(0).Max() + 1;
            vo.VisualElemList.Add(elem);
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }
    }

    [TypeGuid("{7B3F0A92-D64E-4C18-A5B7-2E9C81F4D036}")]
    public class VisuPropertyCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "property" };

        public override string Name => "Element property";

        public override string Description => "Sets a property of an element of a visualisation.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 4)
                throw new ArgumentException("Give the visualisation, the element's name, the property and its value.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            IVisualElem15 elem = ((IVisualObject)mo.Object).VisualElemList.OfType<IVisualElem15>()
                .FirstOrDefault(e => string.Equals(e.InstanceName, arguments[1], StringComparison.OrdinalIgnoreCase));
            if (elem == null)
                throw new ArgumentException("'" + arguments[0] + "' has no element '" + arguments[1] + "'.");
            elem.GetVisualElemMember(arguments[2], true, arguments[3]).Value = arguments[3];
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }
    }

    [TypeGuid("{C2E6094B-7A13-4D5F-B8E0-61F3A9D4C25B}")]
    public class VisuShowCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "show" };

        public override string Name => "Show visualisation";

        public override string Description => "Prints the elements of a visualisation.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the visualisation.");
            IVisualObject vo = (IVisualObject)SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0])).Object;
            Visu.Print("size " + vo.Size.Width + "x" + vo.Size.Height);
            foreach (IVisualElem elem in vo.VisualElemList)
            {
                GenericVisualElem g = elem as GenericVisualElem;
                string st = elem.TypeName + " " + elem.InstanceName;
                if (g != null)
                {
                    st += " " + g.Rect.X + "," + g.Rect.Y + " " + g.Rect.Width + "x" + g.Rect.Height;
                    if (g.Points.Length > 0)
                        st += " " + string.Join(" ", g.Points.Select(p => "(" + p.X + "," + p.Y + ")"));
                    if (g.ContainedVisu != null)
                        st += " -> " + g.ContainedVisu;
                    st += string.Concat(g.InterfaceAssignments.Cast<DictionaryEntry>().OrderBy(e => e.Key).Select(e => " " + e.Key + ":=" + e.Value))
                        + string.Concat(g.ToggleInputs.Cast<DictionaryEntry>().Select(e => " " + e.Key + "(" + e.Value + ")"));
                }
                Visu.Print(st);
            }
        }
    }

    [TypeGuid("{3F9A6C21-8D4E-4B7A-A5C3-E2170B9D6F48}")]
    public class VisuFramesCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "frames" };

        public override string Name => "Frame selection";

        public override string Description => "Chooses the visualisations that a frame element shows.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualisation and the frame element's name.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            GenericVisualElem frame = ((IVisualObject)mo.Object).VisualElemList.OfType<GenericVisualElem>()
                .FirstOrDefault(e => e.IsFrame && string.Equals(e.InstanceName, arguments[1], StringComparison.OrdinalIgnoreCase));
            if (frame == null)
                throw new ArgumentException("'" + arguments[0] + "' has no frame '" + arguments[1] + "'.");
            using (FrameSelectionEditor dlg = new FrameSelectionEditor(mo.ObjectGuid, frame.FrameInformation.ContainedVisualizations))
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                frame.ContainedVisu = string.Join(";", dlg.SelectedVisualizations);
            }
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }
    }

    [TypeGuid("{9C4E2A17-5B83-4D60-A1F9-3E7B0D26C5A8}")]
    public class VisuSelectCommand : BatchOnlyCommand
    {
        private static VisualEditor s_editor;

        public override string[] BatchCommand => new[] { "visu", "select" };

        public override string Name => "Select element";

        public override string Description => "Opens the visual editor on a visualisation with an element selected.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualisation and the element's name.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            if (!((IVisualObject)mo.Object).VisualElemList.Any(e => string.Equals(e.InstanceName, arguments[1], StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("'" + arguments[0] + "' has no element '" + arguments[1] + "'.");
            s_editor?.Dispose();
            s_editor = new VisualEditor(mo.ProjectHandle, mo.ObjectGuid) { SelectedElementName = arguments[1] };
        }
    }
}
