// Stand-in for the visual editor (a host piece that the tree does not hold): the editor of one
// visualisation with one selected element, as the commands of 136 use it. It shows the visualisation
// as 136's offline renderer paints it; the batch command "visu select VISU ELEMENT" (stubs/VisualEditorCommands) opens it.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualEditor
{
    public partial class VisualEditor : UserControl
    {
        private const string ALARMTABLE_TYPE = "VisuFbElemAlarmTable";

        private readonly int _nProjectHandle;
        private readonly Guid _objectGuid;
        private readonly OfflineRenderer _renderer;

        /// <summary>Opens the editor on the visualisation; it is the one in front until it is disposed.</summary>
        public VisualEditor(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            VisualCommandHelper.CurrentOpenVisualEditorWithinCompoundElementList = this;
            _renderer = new OfflineRenderer(this);
            _renderer.Initialize(GetObjectToRead());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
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
}
