/*
 * Combines a comparison of two declarations with a supplied implementation comparison into one
 * diff viewer. Initialize must run first, since most members forward to the implementation viewer
 * it receives. UpdateContents then loads both declarations from the object manager and works out
 * whether they differ. Navigation treats a differing declaration as one extra difference before
 * all implementation differences, tracked by _nSelected, and the accept calls on it toggle or set
 * a single flag. Finish writes the right declaration into the left object only when committing
 * with that flag set, and then lets the implementation finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.STEditor
{
    /// <summary>
    /// The compare view of two versions of a POU: the declarations side by side above, the
    /// implementations below in the viewer that the implementation's compare factory hands in.
    /// A changed declaration is one difference, before those of the implementation; accepted, the
    /// right declaration replaces the left one on Finish. Accept states and display modes are the
    /// implementation viewer's where it has them. Its type Guid is
    /// Common.GUID_POUEMBEDDEDDIFFVIEWER.
    /// </summary>
    [TypeGuid("{5D7540D9-C9D7-42bb-839D-2F5572EB9889}")]
    public class POUEmbeddedDiffViewer : SplitContainer, IPOUEmbeddedDiffViewer, IEmbeddedDiffViewer2
    {
        private readonly TextBox _leftDeclaration = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Left, WordWrap = false };
        private readonly TextBox _rightDeclaration = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
        private IEmbeddedDiffViewer _implementation;
        private int _nLeftProjectHandle;
        private Guid _leftObjectGuid;
        private int _nRightProjectHandle;
        private Guid _rightObjectGuid;
        private bool _bIgnoreWhitespace;
        /// <summary>
        /// Set by UpdateContents; when whitespace is ignored, runs of whitespace count as one
        /// space.
        /// </summary>
        private bool _bDeclarationDiffers;
        /// <summary>
        /// Whether the right declaration replaces the left one on Finish; each UpdateContents
        /// clears it.
        /// </summary>
        private bool _bDeclarationAccepted;
        // -1: no difference selected, 0: the declaration, 1: a difference of the implementation.
        private int _nSelected = -1;

        public POUEmbeddedDiffViewer()
        {
            Orientation = Orientation.Horizontal;
            Dock = DockStyle.Fill;
            Panel1.Controls.Add(_rightDeclaration);
            Panel1.Controls.Add(_leftDeclaration);
            // Keeps the left declaration box at half the top panel's width, so a 600-pixel panel
            // gives it 300 and the right box fills the rest.
            Panel1.Resize += (s, e) => _leftDeclaration.Width = Panel1.Width / 2;
        }

        public void Initialize(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel, IEmbeddedDiffViewer implementationDiffViewer)
        {
            _nLeftProjectHandle = nLeftProjectHandle;
            _leftObjectGuid = leftObjectGuid;
            _nRightProjectHandle = nRightProjectHandle;
            _rightObjectGuid = rightObjectGuid;
            _bIgnoreWhitespace = bIgnoreWhitespace;
            LeftLabel = stLeftLabel;
            RightLabel = stRightLabel;
            _implementation = implementationDiffViewer;
            // The implementation viewer fills the lower panel; it must not be null, since most
            // members below call it without a check.
            _implementation.EmbeddedControl.Dock = DockStyle.Fill;
            Panel2.Controls.Add(_implementation.EmbeddedControl);
        }

        private static string Declaration(int nProjectHandle, Guid objectGuid)
        {
            // The text of the object's first source document is taken as its declaration.
            return ((ILanguageModelProvider)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid).Object).GetSourceDocuments()[0].Text;
        }

        private string Normalized(string stText)
        {
            // Splitting on null separators splits at whitespace characters, so 'a  :\tINT;'
            // becomes 'a : INT;' before the comparison.
            return _bIgnoreWhitespace ? string.Join(" ", stText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)) : stText;
        }

        public Control EmbeddedControl => this;

        public Control[] Panes => new Control[] { _leftDeclaration, _rightDeclaration }.Concat(_implementation.Panes).ToArray();

        public string LeftLabel { get; private set; }

        public string RightLabel { get; private set; }

        public void UpdateContents(bool bOpposeChanges)
        {
            _leftDeclaration.Text = Declaration(_nLeftProjectHandle, _leftObjectGuid);
            _rightDeclaration.Text = Declaration(_nRightProjectHandle, _rightObjectGuid);
            // The comparison uses normalized text, while the boxes keep showing the raw text.
            _bDeclarationDiffers = Normalized(_leftDeclaration.Text) != Normalized(_rightDeclaration.Text);
            // Reloading drops the declaration's accept state and the selection, so nothing chosen
            // before survives.
            _bDeclarationAccepted = false;
            _nSelected = -1;
            _implementation.UpdateContents(bOpposeChanges);
        }

        public void Finish(bool bCommit)
        {
            // A rollback, or a declaration left unaccepted, leaves the left object untouched; the
            // implementation still finishes in every case.
            if (bCommit && _bDeclarationAccepted)
            {
                IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(_nLeftProjectHandle, _leftObjectGuid);
                ((ILanguageModelProvider)mo.Object).GetSourceDocuments()[0].Text = _rightDeclaration.Text;
                SystemInstances.ObjectMgr.SetObject(mo, true, null);
            }
            _implementation.Finish(bCommit);
        }

        public bool IsDirty() => _bDeclarationAccepted || _implementation.IsDirty();

        /// <summary>
        /// Before the first step the declaration is next if it differs; after that only the
        /// implementation decides.
        /// </summary>
        public bool CanNextDiff => (_nSelected < 0 && _bDeclarationDiffers) || _implementation.CanNextDiff;

        public void NextDiff()
        {
            // The first step from no selection lands on the declaration, and every later step is
            // handed to the implementation. With a changed declaration and two implementation
            // differences, the steps go -1 to 0, then 1 with the implementation's first
            // difference, then its second.
            if (_nSelected < 0 && _bDeclarationDiffers)
            {
                _nSelected = 0;
                return;
            }
            _nSelected = 1;
            _implementation.NextDiff();
        }

        /// <summary>
        /// Nothing lies before the declaration; from the implementation you can go back within it
        /// or, if the declaration differs, to the declaration.
        /// </summary>
        public bool CanPreviousDiff => _nSelected == 1 && (_implementation.CanPreviousDiff || _bDeclarationDiffers);

        public void PreviousDiff()
        {
            // At the implementation's first difference, stepping back moves to the declaration if
            // it differs.
            if (_nSelected == 1 && _implementation.CanPreviousDiff)
                _implementation.PreviousDiff();
            else if (_bDeclarationDiffers)
                _nSelected = 0;
        }

        public bool CanAcceptBlock => _nSelected == 0 || (_nSelected == 1 && _implementation.CanAcceptBlock);

        public void AcceptBlock()
        {
            // On the declaration both accept commands toggle one flag, so calling either twice
            // undoes the first call.
            if (_nSelected == 0)
                _bDeclarationAccepted = !_bDeclarationAccepted;
            else if (_nSelected == 1)
                _implementation.AcceptBlock();
        }

        public bool CanAcceptSingle => _nSelected == 0 || (_nSelected == 1 && _implementation.CanAcceptSingle);

        public void AcceptSingle()
        {
            if (_nSelected == 0)
                _bDeclarationAccepted = !_bDeclarationAccepted;
            else if (_nSelected == 1)
                _implementation.AcceptSingle();
        }

        public bool CanAcceptProperties => _implementation.CanAcceptProperties;

        public void AcceptProperties() => _implementation.AcceptProperties();

        public bool CanOpposeChanges => _implementation.CanOpposeChanges;

        public bool CanHandleIgnoreWhitespace => true;

        public bool CanHandleIgnoreComments => _implementation.CanHandleIgnoreComments;

        public bool CanHandleIgnoreProperties => _implementation.CanHandleIgnoreProperties;

        public int AdditionsCount => _implementation.AdditionsCount;

        public int DeletionsCount => _implementation.DeletionsCount;

        /// <summary>
        /// A changed declaration counts as one change; additions and deletions come from the
        /// implementation alone.
        /// </summary>
        public int ChangesCount => _implementation.ChangesCount + (_bDeclarationDiffers ? 1 : 0);

        private IEmbeddedDiffViewer2 Implementation2 => _implementation as IEmbeddedDiffViewer2;

        /// <summary>
        /// An implementation without IEmbeddedDiffViewer2 is treated as showing both sides, and
        /// setting a mode then does nothing.
        /// </summary>
        public DiffDisplayMode SupportedDisplayModes => Implementation2?.SupportedDisplayModes ?? DiffDisplayMode.Both;

        public DiffDisplayMode CurrentDisplayMode => Implementation2?.CurrentDisplayMode ?? DiffDisplayMode.Both;

        public void SetDisplayMode(DiffDisplayMode mode) => Implementation2?.SetDisplayMode(mode);

        /// <summary>
        /// The declaration is either accepted or not; elsewhere a plain implementation yields null,
        /// meaning no state is known.
        /// </summary>
        public AcceptState? CurrentAcceptState => _nSelected == 0 ? (_bDeclarationAccepted ? AcceptState.Accepted : AcceptState.None) : Implementation2?.CurrentAcceptState;

        public DiffState? CurrentDiffState => _nSelected == 0 ? DiffState.Modified : Implementation2?.CurrentDiffState;

        public void SetAllAcceptStates(AcceptState acceptState)
        {
            // An unchanged declaration is never marked accepted, so Finish does not rewrite it.
            _bDeclarationAccepted = _bDeclarationDiffers && acceptState == AcceptState.Accepted;
            Implementation2?.SetAllAcceptStates(acceptState);
        }

        public void SetSingleAcceptState(AcceptState state)
        {
            if (_nSelected == 0)
                _bDeclarationAccepted = state == AcceptState.Accepted;
            else
                Implementation2?.SetSingleAcceptState(state);
        }

        public void SetBlockAcceptState(AcceptState state)
        {
            if (_nSelected == 0)
                _bDeclarationAccepted = state == AcceptState.Accepted;
            else
                Implementation2?.SetBlockAcceptState(state);
        }

        /// <summary>
        /// An implementation without IEmbeddedDiffViewer2 counts as fully accepted here.
        /// </summary>
        public bool IsEverythingAccepted() => (_bDeclarationAccepted || !_bDeclarationDiffers) && (Implementation2?.IsEverythingAccepted() ?? true);

        public int? GetAcceptionCount(DiffState state) => Implementation2?.GetAcceptionCount(state);
    }
}
