// Stand-in for the visual editor (a host piece that the tree does not hold): the editor of one
// visualisation with one selected element, as the commands of 136 use it. It shows the visualisation
// as 136's offline renderer paints it; its factory opens it on a visualisation (a double click in the project tree,
// "editor open VISU"), the batch command "visu select VISU ELEMENT" (stubs/VisualEditorCommands) with an element selected.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualEditor
{
    public partial class VisualEditor : UserControl, IEditorView, IEditor
    {
        private const string ALARMTABLE_TYPE = "VisuFbElemAlarmTable";

        private int _nProjectHandle;
        private Guid _objectGuid;
        private OfflineRenderer _renderer;

        /// <summary>The editor that the editor factory makes; SetObject opens it on a visualisation.</summary>
        public VisualEditor()
        {
        }

        /// <summary>Opens the editor on the visualisation; it is the one in front until it is disposed.</summary>
        public VisualEditor(int nProjectHandle, Guid objectGuid)
        {
            SetObject(nProjectHandle, objectGuid);
        }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList = this;
            _renderer = new OfflineRenderer(this);
            _renderer.Initialize(GetObjectToRead());
            Invalidate();
        }

        public int ProjectHandle => _nProjectHandle;

        public Guid ObjectGuid => _objectGuid;

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption => GetObjectToRead().Name;

        public void Reload()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_renderer == null)
                return;
            _renderer.SetElementToPaint(Visualization.VisualElemList, Visualization);
            _renderer.Paint(e.Graphics);
        }

        /// <summary>The instance name of the selected element.</summary>
        public string SelectedElementName { get; set; }

        private IVisualObject Visualization => (IVisualObject)GetObjectToRead().Object;

        /// <summary>The selected element when it is an alarm table, else null.</summary>
        public IVisualElem8 CurrentlySelectedAlarmTable => Visualization.VisualElemList.OfType<IVisualElem8>().FirstOrDefault(e =>
            string.Equals(e.InstanceName, SelectedElementName, StringComparison.OrdinalIgnoreCase) && string.Equals(e.TypeName, ALARMTABLE_TYPE, StringComparison.OrdinalIgnoreCase));

        /// <summary>A number that no element of the visualisation has.</summary>
        public int UniqueId => Visualization.VisualElemList.OfType<IVisualElem6>().Select(e => e.Id).DefaultIfEmpty(0).Max() + 1;

        public IMetaObject GetObjectToRead()
        {
            return SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid);
        }

        /// <summary>Hands the visualisation as the editor shows it to the object manager.</summary>
        public void Save(bool bCommit)
        {
            SystemInstances.ObjectMgr.SetObject(GetObjectToRead(), bCommit, null);
        }

        public void UpdateAndInvalidate()
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList == this)
                VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>Opens the visual editor on visualisations.</summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{8B3E1D57-4C29-4A6F-9E08-D72A5C6B1F94}")]
    public class VisualEditorFactory : IEditorViewFactory
    {
        public string Name => "Visual editor";

        public string Description => "Shows a visualisation as it is painted.";

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(IVisualObject).IsAssignableFrom(objectType);

        public IEditorView Create() => new VisualEditor();
    }
}
