/*
 * Dialog for choosing which visualizations a frame references. The constructor derives a search
 * context (project handle and parent application) from the base visualization. It then fills the
 * available list from FrameVisualizationObjectFinder and the selected list by resolving each
 * currently referenced name, dropping names that cannot be resolved. Add and Remove move items
 * between the lists, and SelectedVisualizations returns the display strings of the selected list.
 * Each entry is a MetaObjectStubItem, whose text is a name or a context-relative path computed
 * once when the item is created.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisualEditor;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualEditor
{
    [AssociatedOnlineHelpTopic("core.VisualCommands.VisualCommands.chm::/Frame_selection.htm")]
	public class FrameSelectionEditor : Form
    {
        #region nested classes

        /// <summary>
        /// this class must be used in the ListBoxes, because it displays the strings of the names and paths of the visualizations.
        /// The normal IMetaObjectStubs would be converted to string by the object mames only.
        /// </summary>
        private class MetaObjectStubItem
        {
            /// <summary>
            /// Wrapped stub, never null because the constructor rejects null.
            /// </summary>
            private IMetaObjectStub _mos;
            /// <summary>
            /// Display text computed once by SetPath in the constructor. It is not recomputed if
            /// the object changes later.
            /// </summary>
            private string _stPath;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="mos">Das Objekt deren Inhalt dieses Item darstellt.</param>
            public MetaObjectStubItem(IMetaObjectStub mos, int iProjectHandleContext, Guid gdAppContext)
            {
                if (mos == null)
                    throw new ArgumentNullException("obj");

                _mos = mos;
                _iProjectHandleContext = iProjectHandleContext;
                _gdAppContext = gdAppContext;
                // The context fields must already be assigned here, because SetPath reads them for
                // the path lookup.
                SetPath();
            }

            /// <summary>
            /// Liefert das meta object stub, für das dieses item steht.
            /// </summary>
            public IMetaObjectStub MetaObjectStub
            {
                get
                {
                    return _mos;
                }
            }

            /// <summary>
            /// Liefert die GUID des Objektes, das dieses Item darstellt.
            /// </summary>
            public Guid ObjectGuid
            {
                get
                {
                    return _mos.ObjectGuid;
                }
            }

            /// <summary>
            /// Liefert den string der für die Anzeige in der ListBox verwendet wird.
            /// </summary>
            /// <returns>Der string für die Anzeige.</returns>
            public override string ToString()
            {
                return _stPath;
            }

            /// <summary>
            /// Project handle and application GUID that the displayed path is computed relative to.
            /// </summary>
            private int _iProjectHandleContext;
            private Guid _gdAppContext;

            private void SetPath()
            {
                _stPath = _mos.Name;

                // A plain name is used only for an object without a parent that lives in the
                // primary project. Any other object gets a path from the search component.
                if (_mos.ParentObjectGuid != Guid.Empty
                    || _mos.ProjectHandle != Core.SystemInstances.Engine.Projects.PrimaryProject.Handle)
                {

                    IVisualObjectSearchAlgorithms search = (IVisualObjectSearchAlgorithms)Core.Components.ComponentManager.Singleton.CreateInstance(VisualEditor.Guids.VisualObjectSearchAlgorithms);
                    // The context-aware interface is used when the component implements it.
                    // Otherwise the path is computed without the searching project and
                    // application.
                    IVisualObjectSearchAlgorithms2 search2 = search as IVisualObjectSearchAlgorithms2;
                    if (search2 != null)
                        _stPath = search2.GetVisualizationPathWithContext(_mos.ProjectHandle, _mos.ObjectGuid, _iProjectHandleContext, _gdAppContext);
                    else
                        _stPath = search.GetVisualizationPath(_mos.ProjectHandle, _mos.ObjectGuid);
                }
            }
        }


        #endregion 

        #region member variables

        /// <summary>
        /// Visualization the dialog is opened for. It is passed to the finder to determine the
        /// available visualizations.
        /// </summary>
        Guid _baseVisualization;
        Guid _gdSearchingApp; // Is needed to look up visualizations beginning in this visualizationmanager
        int _iSearchingProjectHandle; // Is needed to look up visualizations beginning in this visualizationmanager
        /// <summary>
        /// Names shown initially in the selected list, read only by FillSelectedVisus.
        /// </summary>
        string[] _currentlyReferencedVisus = null;

        #endregion

        #region controls

		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox _lbSelectedVisualizations;
        private System.Windows.Forms.Button _btnAdd;
        private System.Windows.Forms.Button _btnRemove;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox _lbAvailableVisuals;
        #endregion

        /// <summary>
        /// Designer-generated layout, with texts and positions supplied from resources. Both lists
        /// allow extended multi-selection, which Add and Remove act on. Only the available list is
        /// sorted, so the selected list keeps insertion order. OK and Cancel close the dialog with
        /// their DialogResult.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameSelectionEditor));
            this._lbAvailableVisuals = new System.Windows.Forms.ListBox();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._lbSelectedVisualizations = new System.Windows.Forms.ListBox();
            this._btnAdd = new System.Windows.Forms.Button();
            this._btnRemove = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lbAvailableVisuals
            // 
            this._lbAvailableVisuals.AccessibleDescription = null;
            this._lbAvailableVisuals.AccessibleName = null;
            resources.ApplyResources(this._lbAvailableVisuals, "_lbAvailableVisuals");
            this._lbAvailableVisuals.BackgroundImage = null;
            this._lbAvailableVisuals.Font = null;
            this._lbAvailableVisuals.Name = "_lbAvailableVisuals";
            this._lbAvailableVisuals.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._lbAvailableVisuals.Sorted = true;
            // 
            // _btnOk
            // 
            this._btnOk.AccessibleDescription = null;
            this._btnOk.AccessibleName = null;
            resources.ApplyResources(this._btnOk, "_btnOk");
            this._btnOk.BackgroundImage = null;
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Font = null;
            this._btnOk.Name = "_btnOk";
            // 
            // _btnCancel
            // 
            this._btnCancel.AccessibleDescription = null;
            this._btnCancel.AccessibleName = null;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackgroundImage = null;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Font = null;
            this._btnCancel.Name = "_btnCancel";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // _lbSelectedVisualizations
            // 
            this._lbSelectedVisualizations.AccessibleDescription = null;
            this._lbSelectedVisualizations.AccessibleName = null;
            resources.ApplyResources(this._lbSelectedVisualizations, "_lbSelectedVisualizations");
            this._lbSelectedVisualizations.BackgroundImage = null;
            this._lbSelectedVisualizations.Font = null;
            this._lbSelectedVisualizations.Name = "_lbSelectedVisualizations";
            this._lbSelectedVisualizations.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // _btnAdd
            // 
            this._btnAdd.AccessibleDescription = null;
            this._btnAdd.AccessibleName = null;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.BackgroundImage = null;
            this._btnAdd.Font = null;
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnRemove
            // 
            this._btnRemove.AccessibleDescription = null;
            this._btnRemove.AccessibleName = null;
            resources.ApplyResources(this._btnRemove, "_btnRemove");
            this._btnRemove.BackgroundImage = null;
            this._btnRemove.Font = null;
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.Click += new System.EventHandler(this._btnRemove_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // FrameSelectionEditor
            // 
            this.AcceptButton = this._btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._btnAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._lbAvailableVisuals);
            this.Controls.Add(this._lbSelectedVisualizations);
            this.Controls.Add(this._btnRemove);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrameSelectionEditor";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Konstruktor. 
        /// </summary>
        /// <param name="basevisu">Das Basis Visualisierungsobjekt.</param>
        public FrameSelectionEditor(Guid baseVisu, string[] currentlyReferenced)
        {        
            // The base visualization is looked up in the primary project. Its parent GUID becomes
            // the application context and its project handle the searching project, and both are
            // needed before FillControls runs.
            _baseVisualization = baseVisu;
            // Der Visumanager der gesucht wird gehört der Applikation des BaseVisus
            IMetaObjectStub mosBaseVisu = Core.SystemInstances.ObjectMgr.GetMetaObjectStub(Core.SystemInstances.Engine.Projects.PrimaryProject.Handle, _baseVisualization);
            _gdSearchingApp = mosBaseVisu.ParentObjectGuid;
            _iSearchingProjectHandle = mosBaseVisu.ProjectHandle;
            _currentlyReferencedVisus = currentlyReferenced;
            // InitializeComponent must precede FillControls, because the list boxes that
            // FillControls fills are created there.
            InitializeComponent();

            FillControls();
        }

        /// <summary>
        /// Liefert die im Dialog ausgewählten Visualisierungen.
        /// </summary>
        /// <returns>string[] - Array der Namen.</returns>
        public string[] SelectedVisualizations
        {
            get 
            {
                // Returns display strings (name or path), not GUIDs. The array is sized from the
                // item count, and the assert checks that the copied list matches that size.
                string[] sts = new string[_lbSelectedVisualizations.Items.Count];

                ArrayList arr = new ArrayList();
                foreach (MetaObjectStubItem item in _lbSelectedVisualizations.Items)
                {
                    arr.Add(item.ToString());
                }
                Debug.Assert(arr.Count == sts.Length);
                arr.CopyTo(sts);

                return sts;
            }
        }

        private void FillControls()
        {
            FillAvailableVisus();
            FillSelectedVisus();
        }


        /// <summary>
        /// Befüllt die  _lbSelectedVisualizations listbox mit den ausgewählten.
        /// </summary>
        private void FillSelectedVisus()
        {
            FillListBox(_currentlyReferencedVisus, _lbSelectedVisualizations);
        }

        /// <summary>
        /// Resolves a name to a stub, searching from this dialog's project and application when the
        /// context-aware interface exists. Returns null when nothing is found.
        /// </summary>
        private IMetaObjectStub FindMetaObjectStubInAllProjectsByFullname(string stObjectName)
        {
            IVisualObjectSearchAlgorithms search = Core.Components.ComponentManager.Singleton.CreateInstance(VisualEditor.Guids.VisualObjectSearchAlgorithms) as IVisualObjectSearchAlgorithms;
            IVisualObjectSearchAlgorithms2 search2 = search as IVisualObjectSearchAlgorithms2;
            Guid gdFound = Guid.Empty;
            int iObjectProject = -1;

            bool bFound = false;
            if (search2 != null)
                bFound = search2.FindVisualization(stObjectName, _iSearchingProjectHandle, _gdSearchingApp, out iObjectProject, out gdFound);
            else
                bFound = search.FindVisualization(stObjectName, out iObjectProject, out gdFound);

            if (bFound)
            {
                return Core.SystemInstances.ObjectMgr.GetMetaObjectStub(iObjectProject, gdFound);
            }
            return null;
        }

        /// <summary>
        /// Walks upward from the stub, ignoring case: the last path element must match the stub's
        /// name, the one before it the parent's name, and so on. Example: ['App','Main'] matches
        /// stub 'Main' under 'App' but fails if 'Main' has no parent. Ancestors above the first
        /// element are not checked, and a null stub or a null or empty path gives false.
        /// </summary>
        private static bool  ObjectFitsToPath(IMetaObjectStub mos, string[] stsPath)
        {
            if (mos == null || stsPath == null || stsPath.Length == 0)
                return false;
            IMetaObjectStub t = mos;
            for (int i=stsPath.Length-1; i>=0; --i)
            {
                if (t == null)
                    return false;
                if (string.Compare(t.Name, stsPath[i], StringComparison.OrdinalIgnoreCase) != 0)
                    return false;
                if (t.ParentObjectGuid != Guid.Empty)
                    t = Core.SystemInstances.ObjectMgr.GetMetaObjectStub(t.ProjectHandle, t.ParentObjectGuid);
                else 
                    t =  null;
            }
            return true;

        }

        /// <summary>
        /// Befüllt die übergebene listbox mit den Visualisierungen zu den übergebenen Namen.
        /// </summary>
        /// <param name="visus">ICollection - Mit den Namen.</param>
        /// <param name="lb">ListBox - Die zu befüllende Listbox.</param>
        private void FillListBox(ICollection visus, ListBox lb)
        {
            // Names that resolve to no stub are left out of the list without notice.
            foreach (string stObjectCallString in visus)
            {
                IMetaObjectStub mos = FindMetaObjectStubInAllProjectsByFullname(stObjectCallString);

                if (mos != null)
                    lb.Items.Add(new MetaObjectStubItem(mos, _iSearchingProjectHandle, _gdSearchingApp));
            }
        }

        /// <summary>
        /// Befüllt die listbox mit den meta object stubs
        /// </summary>
        /// <param name="mosses">Die Metaobjectstubs die dargestellt werden sollen.</param>
        /// <param name="lb">Die ListBox.</param>
        private void FillListBox(IMetaObjectStub[] mosses, ListBox lb)
        {
            foreach (IMetaObjectStub mos in mosses)
            {
                lb.Items.Add(new MetaObjectStubItem(mos, _iSearchingProjectHandle, _gdSearchingApp));
            }
        }

        /// <summary>
        /// Befüllt die _lbAvailableVisus listbox mit den verfuegbaren.
        /// </summary>
        private void FillAvailableVisus()
        {
            // Available entries come from the finder using the same project and application
            // context as the path display.
            FrameVisualizationObjectFinder finder = new FrameVisualizationObjectFinder(_iSearchingProjectHandle, _baseVisualization, _gdSearchingApp);
            FillListBox(finder.AvailableVisualizations, _lbAvailableVisuals);
        }

        /// <summary>
        /// Fügt die selektierten verfuegbaren Visus den ausgewählten hinzu.
        /// </summary>
        private void AddSelectedVisus()
        {
            // The same item objects are added to the selected list, and the available list keeps
            // them as well.
            ArrayList arr = new ArrayList(_lbAvailableVisuals.SelectedItems);
            _lbSelectedVisualizations.Items.AddRange(arr.ToArray());
        }

        /// <summary>
        /// Entfernt die selektierten ausgewählten Visus.
        /// </summary>
        private void RemoveSelectedVisus()
        {
            // The selection is copied first so that the live SelectedItems collection is not
            // changed while it is being iterated.
            ArrayList arr = new ArrayList(_lbSelectedVisualizations.SelectedItems);
            foreach (MetaObjectStubItem item in arr)
            {
                _lbSelectedVisualizations.Items.Remove(item);
            }
        }

        /// <summary>
        /// Liefert das MetaObjectStub für die in der übergebenen GUID referenzierten Visualisierung.
        /// </summary>
        /// <param name="guid">Guid - Die GUID des Visualisierungsobjektes.</param>
        /// <returns>IMetaObjectStub - Das Meta Object Stub.</returns>
        private IMetaObjectStub GetMetaObjectStub(Guid guid)
        {
            // Returns the stub from the first project, in engine order, that contains the GUID, or
            // null if none does.
            IObjectManager om = Core.SystemInstances.ObjectMgr;

            foreach (IProject proj in Core.SystemInstances.Engine.Projects.Projects)
            {
                if (om.ExistsObject(proj.Handle, guid))
                {
                    return om.GetMetaObjectStub(proj.Handle, guid);
                }
            }
            return null;
        }

        #region event handlers

        private void _btnAdd_Click(object sender, System.EventArgs e)
        {
            AddSelectedVisus();
        }

        private void _btnRemove_Click(object sender, System.EventArgs e)
        {
            RemoveSelectedVisus();
        }

        #endregion            


	}
}
