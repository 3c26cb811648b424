/*
 * Base user control for the device editor pages: it maps encoded message positions to a
 * page-specific identifier and position, and routes select-all and delete to the focused child
 * that implements ICommands. TrySelection and GetSelection rely on EditorPageSelectionIdentifier,
 * which derived pages must override because the base getter throws. Derived pages also override
 * EditorPagePosition to turn a stored position into a visible selection. Mark, UnmarkAll and
 * Select do nothing here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
    public class EditorPageBase : UserControl, IEditorPage3
    {
        private System.ComponentModel.IContainer components = null;

        #region IEditorPage3.MARK Implementation
        public void Mark(long nPosition, int nLength, object tag)
        {
        }

        public void UnmarkAll(object tag)
        {
        }

        #endregion

        #region IEditorPage2.SELECTION Implementation
        public void Select(long nPosition, int nLength)
        {
        }
        
        public virtual byte EditorPageSelectionIdentifier
        {
            get { throw new NotSupportedException(); } // pure virtual
        }

        private uint _EditorPagePosition = 0;
        public virtual uint EditorPagePosition
        {
            get
            {
                return _EditorPagePosition;
            }
            set
            {
                _EditorPagePosition = value;
            }
        }

        /// <summary>
        /// Decodes the position into identifier and page position; only a matching identifier moves
        /// the page, through the possibly overridden EditorPagePosition setter, and true tells the
        /// caller that this page took the selection.
        /// </summary>
        public bool TrySelection(long lPosition, short sOffset, int nLength)
        {
            byte iden;
            uint pos;
            if (MessagePositionHelper.DecodePosition(lPosition, out iden, out pos))
            {
                if (iden == EditorPageSelectionIdentifier)
                {
                    EditorPagePosition = pos;
                    return true;
                }
            }
            return false;
        }
        

        public void GetSelection(out long lPosition, out short sOffset, out int nLength)
        {
            // Offset and length are always zero; only the page identifier and its position are
            // encoded.
            lPosition = MessagePositionHelper.EncodePosition(EditorPageSelectionIdentifier, EditorPagePosition);
            sOffset = 0;
            nLength = 0;
        }
        #endregion

        #region IEditorPage
        public virtual string PageName
        {
            get { throw new NotSupportedException(); } // pure virtual
        }

        public virtual Icon Icon
        {
            get { return null; }
        }

        public virtual Control Control
        {
            get { return this; }
        }
        #endregion

        #region COMMAND HANDLING
        #region ICommands.EDIT Handling
        /// <summary>
        /// Walks down the chain of active controls from this page while each is a ContainerControl,
        /// returning the first one that contains the focus and implements ICommands, or null when
        /// the chain ends first.
        /// </summary>
        private ICommands GetFocusedCommandControl()
        {
            ContainerControl cc = this;
            ICommands commandCtrl = null;
            while (cc != null)
            {
                if (cc.ContainsFocus)
                {
                    commandCtrl = cc as ICommands;
                    if (commandCtrl != null)
                        break;
                }
                cc = cc.ActiveControl as ContainerControl;
            }
            return commandCtrl;
        }

        public bool CanExecuteStandardCommand(Guid commandGuid)
        {
            // Only select-all and delete are handled; every other command is refused without
            // looking at the focus.
            if (commandGuid != CommandGuids.GUID_EDITSELECTALL
                && commandGuid != CommandGuids.GUID_EDITDELETE)
                return false;
            ICommands cmdCtrl = GetFocusedCommandControl();
            if (cmdCtrl != null)
            {
                if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
                    return cmdCtrl.CanSelectAll;
                if (commandGuid == CommandGuids.GUID_EDITDELETE)
                    return cmdCtrl.CanDelete;
            }
            return false;
        }

        public void ExecuteStandardCommand(Guid commandGuid)
        {
            // Does nothing when no focused control implements ICommands; the Can flags are not
            // checked again here.
            ICommands cmdCtrl = GetFocusedCommandControl();
            if (cmdCtrl != null)
            {
                if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
                    cmdCtrl.SelectAll();
                else if (commandGuid == CommandGuids.GUID_EDITDELETE)
                    cmdCtrl.DeleteSelectedItems();
            }
        }
        #endregion
        #endregion

        #region CLEANUP
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EditorPageBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "EditorPageBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
