// Stand-in for the visual editor (not in the tree): "visu rename VISU NAME" names a visualisation, "visu interface VISU TEXT" sets a visualisation's
// interface declaration, "visu element VISU TYPE NAME X Y W H" adds an element (TYPE an element block or its kind), "visu show VISU" prints
// its elements (type, name, place, points, a frame's visualisation, the members set, the toggle inputs), "visu property
// VISU ELEMENT PATH VALUE" sets a property of an element (as the editor's property page does), "visu frames VISU FRAME"
// (needs the main window) opens the visual editor's frame selection dialog (136) on a frame element and keeps the visualisations chosen there,
// "visu input VISU ELEMENT EVENT CONDITION ACTION CONFIG..." adds an input action (a factory of the profile, by its name) to an
// element's event; for "Change shown frame" CONFIG is "local FRAME INDEX", "global direct VARIABLE INDEX" or "global expression EXPR INDEX"
// (the event one of those the input configuration offers),
// "visu instance INSTANCE VISU" sets the visualisation that a visualisation instance object instantiates,
// "visu select VISU ELEMENT" opens the visual editor on a visualisation with the element selected (so 136's alarm-table
// wizard, "visual alarmtablewizard", works on the selected alarm table), "visu preview VISU FILE.png" saves the picture of a
// visualisation that the visual editor's offline renderer (136) paints, as the element repository's previews do.
using System;
using PELTELOR.ElreVia.VisualObject.Instantiation;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualEditor;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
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

        /// <summary>An input action as the project compare shows it: the categories of values that its factory provides.</summary>
        public static string Describe(IInputAction action)
        {
            IInputActionFactoryProvidingDiffGeneric factory = ComponentManager.Singleton.GetTypeGuids(typeof(IInputActionFactoryProvidingDiffGeneric))
                .Select(g => ComponentManager.Singleton.CreateInstance(g)).OfType<IInputActionFactory2>()
                .FirstOrDefault(f => f.GetActionType() == action.GetType()) as IInputActionFactoryProvidingDiffGeneric;
            if (factory == null)
                return action.GetType().Name;
            return string.Join("; ", factory.ProvideDiffNodes(new ShownProvider(), null, action)
                .Select(n => n.GetString() + ": " + string.Join(", ", n.ChildNodes.Select(c => c.GetString()))));
        }

        /// <summary>The nodes are only printed: nothing is accepted from another side.</summary>
        private class ShownProvider : InputActionsDiffSnippetProviderBase
        {
            public override bool CanAcceptSingle(PELTELOR.ElreVia.ProjectCompare.IDiffGenericNodePair selection) => false;

            public override bool AcceptSingle(PELTELOR.ElreVia.ProjectCompare.IDiffGenericNodePair selection) => false;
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
            // A kind of the element repository (Rectangle, Frame, ...) gives its element block's type name; a type name stays.
            string stType = (ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName) as IVisualElementRepository)?.AllInstalledElements
                .FirstOrDefault(e => string.Equals(e.Name, arguments[1], StringComparison.OrdinalIgnoreCase) && !string.Equals(e.TypeName, arguments[1], StringComparison.OrdinalIgnoreCase))?.TypeName;
            GenericVisualElem elem = new GenericVisualElem(stType ?? arguments[1], arguments[2]);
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
                foreach (IInputEvent ev in elem.InputConfiguration.InputEvents)
                    foreach (IInputAction action in ev.Actions)
                        Visu.Print("  " + ((InputEvent)ev).Name + ": " + Visu.Describe(action));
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
            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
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

    [TypeGuid("{8E2D4A61-3B7C-4F95-A0D8-5C1E9B73F240}")]
    public class VisuInputCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "input" };

        public override string Name => "Input configuration";

        public override string Description => "Adds an input action to an event of an element.";

        /// <summary>The input events that the input configuration offers on an element.</summary>
        private static readonly string[] s_events = { "OnMouseClick", "OnMouseDown", "OnMouseUp", "OnMouseMove", "OnMouseDblClick", "OnMouseEnter", "OnMouseLeave", "OnDialogClosed" };

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 5)
                throw new ArgumentException("Give the visualisation, the element's name, the event, the condition, the action and its configuration.");
            IMetaObject mo = Visu.ToModify(arguments[0]);
            IVisualElemList elems = ((IVisualObject)mo.Object).VisualElemList;
            GenericVisualElem elem = elems.OfType<GenericVisualElem>().FirstOrDefault(e => string.Equals(e.InstanceName, arguments[1], StringComparison.OrdinalIgnoreCase));
            if (elem == null)
                throw new ArgumentException("'" + arguments[0] + "' has no element '" + arguments[1] + "'.");
            if (!s_events.Contains(arguments[2]))
                throw new ArgumentException("An element has no event '" + arguments[2] + "' (" + string.Join(", ", s_events) + ").");
            InputActionCondition condition = (InputActionCondition)Enum.Parse(typeof(InputActionCondition), arguments[3], true);
            IInputActionFactory2 factory = ComponentManager.Singleton.GetTypeGuids(typeof(IInputActionFactory2))
                .Select(g => (IInputActionFactory2)ComponentManager.Singleton.CreateInstance(g))
                .FirstOrDefault(f => string.Equals(f.Name, arguments[4], StringComparison.OrdinalIgnoreCase));
            if (factory == null)
                throw new ArgumentException("No input action is named '" + arguments[4] + "'.");
            if (!factory.IsAvailable(elem, condition, arguments[2]))
                throw new ArgumentException("'" + factory.Name + "' is not available " + condition + ".");
            IFrameSelectionChangeInputActionCreator2 creator = factory as IFrameSelectionChangeInputActionCreator2;
            if (creator != null)
                Configure(creator, mo, elems, arguments.Skip(5).ToArray());
            elem.AddInputAction(arguments[2], factory.CreateInputAction());
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }

        private static void Configure(IFrameSelectionChangeInputActionCreator2 creator, IMetaObject mo, IVisualElemList elems, string[] config)
        {
            if (config.Length == 3 && config[0] == "local")
            {
                if (!InputUtilities.IsVisuContainingAFrame(mo.ProjectHandle, mo.ObjectGuid))
                    throw new ArgumentException("'" + mo.Name + "' has no frame to change locally.");
                GenericVisualElem frame = elems.OfType<GenericVisualElem>().FirstOrDefault(e => e.IsFrame && string.Equals(e.InstanceName, config[1], StringComparison.OrdinalIgnoreCase));
                if (frame == null)
                    throw new ArgumentException("'" + mo.Name + "' has no frame '" + config[1] + "'.");
                creator.Type = FrameSelectionType.Locally;
                creator.LocalConfiguration = new SelectedFrameInfo { FrameElement = frame.Identification, SelectedIndex = int.Parse(config[2]) };
            }
            else if (config.Length == 4 && config[0] == "global" && (config[1] == "direct" || config[1] == "expression"))
            {
                GlobalFrameSelection global = new GlobalFrameSelection { Type = config[1] == "direct" ? GlobalAssignType.Directly : GlobalAssignType.Expression, IndexExpression = config[3] };
                if (global.Type == GlobalAssignType.Directly)
                    global.AssignDirectly = config[2];
                else
                    global.AssignExpression = config[2];
                creator.Type = FrameSelectionType.Globally;
                creator.GlobalConfiguration = global;
            }
            else
                throw new ArgumentException("Give 'local FRAME INDEX', 'global direct VARIABLE INDEX' or 'global expression EXPRESSION INDEX'.");
        }
    }

    [TypeGuid("{6D1B8F34-2A95-4C07-B3E8-7F4A0C9D2E51}")]
    public class VisuInstanceCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "instance" };

        public override string Name => "Instantiated visualization";

        public override string Description => "Sets the visualization that a visualization instance instantiates.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualization instance and the visualization.");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(nProject, ObjectPaths.Find(arguments[0]));
            IVisualInstanceObject instance = mo.Object as IVisualInstanceObject;
            if (instance == null)
                throw new ArgumentException("'" + arguments[0] + "' is no visualization instance.");
            IMetaObjectStub visu = Visu.ToModify(arguments[1]);
            instance.VisualizationIdentification = new VisualObjectIdentification(visu, false);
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

    [TypeGuid("{6D1B7E42-9A3C-4F85-B2E6-0C4A8D9F1E73}")]
    public class VisuPreviewCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "visu", "preview" };

        public override string Name => "Preview visualisation";

        public override string Description => "Saves the picture of a visualisation as a PNG file.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the visualisation and the file.");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            IVisualizationRenderer renderer = (IVisualizationRenderer)ComponentManager.Singleton.CreateInstance(ComponentManager.Singleton.GetTypeGuids(typeof(IVisualizationRenderer)).First());
            renderer.Initialize(mo);
            System.Drawing.Size size = ((IVisualObject)mo.Object).Size;
            using (System.Drawing.Bitmap img = new System.Drawing.Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1)))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img))
                    renderer.Paint(g);
                img.Save(arguments[1], System.Drawing.Imaging.ImageFormat.Png);
            }
            Visu.Print("saved " + size.Width + "x" + size.Height);
        }
    }
}
