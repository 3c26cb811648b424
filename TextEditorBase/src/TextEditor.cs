using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.TextEditorBase
{
    /// <summary>
    /// The base of the editors of objects kept as text (declarations, Structured Text): one text
    /// control for each text of the object, declaration above. What the user types goes into the
    /// object's text at once and is stored as a change of the object.
    /// </summary>
    public abstract class TextEditor : UserControl, IEditor, IEditorView
    {
        private SynEdControl[] _controls = new SynEdControl[0];

        protected TextEditor()
        {
            Dock = DockStyle.Fill;
        }

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        /// <summary>The texts that the editor shows, declaration first.</summary>
        protected abstract ITextDocument[] GetTextDocuments(IObject obj);

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption => SystemInstances.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid).Name;

        /// <summary>The text controls, declaration first.</summary>
        public SynEdControl[] SynEdControls => _controls;

        /// <summary>The text control that the user works in (the last one that had the focus).</summary>
        public SynEdControl FocusedControl { get; private set; }

        /// <summary>The object's text that the focused control shows.</summary>
        public ITextDocument FocusedDocument => FocusedControl?.Buffer;

        public IMetaObject GetObjectToRead()
        {
            return ObjectGuid == Guid.Empty ? null : SystemInstances.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
        }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            if (ObjectGuid == Guid.Empty)
                SystemInstances.ObjectMgr.ObjectModified += OnObjectModified;
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Controls.Clear();
            ITextDocument[] documents = GetTextDocuments(GetObjectToRead().Object);
            _controls = new SynEdControl[documents.Length];
            SplitContainer split = documents.Length > 1 ? new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal } : null;
            for (int i = 0; i < documents.Length; i++)
            {
                SynEdControl control = new SynEdControl { Dock = DockStyle.Fill, Buffer = documents[i], TabIndex = i };
                control.ContentInserted += (s, e) => Save(true);
                control.ContentRemoved += (s, e) => Save(true);
                control.Activated += (s, e) => FocusedControl = control;
                _controls[i] = control;
                TextControlCreated(control, i);
                if (split == null)
                    Controls.Add(control);
                else
                    (i == 0 ? split.Panel1 : split.Panel2).Controls.Add(control);
            }
            if (split != null)
                Controls.Add(split);
            FocusedControl = _controls.Length > 0 ? _controls[_controls.Length - 1] : null;
        }

        /// <summary>Tells a derived editor of each text control made for the object (n: the number of its text, 0 the declaration).</summary>
        protected virtual void TextControlCreated(SynEdControl control, int n)
        {
        }

        /// <summary>A change made elsewhere (a rename, another editor) is shown.</summary>
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
            if (e.ProjectHandle == ProjectHandle && e.ObjectGuid == ObjectGuid && !IsDisposed)
                Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ObjectGuid != Guid.Empty)
                SystemInstances.ObjectMgr.ObjectModified -= OnObjectModified;
            base.Dispose(disposing);
        }

        public void Reload()
        {
            foreach (SynEdControl control in _controls)
                control.ReloadFromBuffer();
        }

        public void Save(bool bCommit)
        {
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
            SystemInstances.ObjectMgr.SetObject(mo, bCommit, null);
        }

        /// <summary>Makes the control the one the user works in and puts the caret at the offset.</summary>
        public void SetCaret(SynEdControl control, int nOffset)
        {
            FocusedControl = control;
            control.CaretOffset = nOffset;
        }
    }
}
