/*
 * Base user control for editor pages. It supplies default IEditorPage and IEditorPage2 members and
 * routes the standard Select All and Delete commands to a focused control that implements
 * ICommands. Mark, UnmarkAll and Select do nothing. GetSelection reports no selection. PageName is
 * empty and Icon is null unless a derived page overrides them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
	/// <summary>
	/// Base clz for editor pages
	/// </summary>
	public partial class EditorPageBase : UserControl, IEditorPage3, IEditorPage2
	{
        #region commands

        /// <summary>
        /// Walks from this page down the ActiveControl chain while each step is a ContainerControl.
        /// It returns the first one that contains focus and implements ICommands, which can be the
        /// page itself, and returns null when the chain ends without one.
        /// </summary>
        private ICommands GetFocusedCommandControl()
        {
            ContainerControl actual = this;
            ICommands result = null;
            for (; actual != null; actual = actual.ActiveControl as ContainerControl)
            {
                if (actual.ContainsFocus)
                {
                    result = actual as ICommands;
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public virtual bool CanExecuteStandardCommand(Guid commandGuid)
        {
            // Only Select All and Delete are handled; any other command returns false without
            // searching for a focused control.
            if (commandGuid != CommandGuids.GUID_EDITSELECTALL
                 && commandGuid != CommandGuids.GUID_EDITDELETE)
            { return false; }

            ICommands control = GetFocusedCommandControl();
            if (control != null)
            {
                if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
                    return control.CanSelectAll;
                else if (commandGuid == CommandGuids.GUID_EDITDELETE)
                    return control.CanDelete;
            }
            return false;
        }

        public virtual void ExecuteStandardCommand(Guid commandGuid)
        {
            ICommands control = GetFocusedCommandControl();
            if (control != null)
            {
                if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
                    control.SelectAll();
                else if (commandGuid == CommandGuids.GUID_EDITDELETE)
                    control.DeleteSelectedItems();
            }
        }
        #endregion

        #region IEditorPage2

        public void Mark(long nPosition, int nLength, object tag)
        { }
        public void UnmarkAll(object tag)
        { }
        public void Select(long nPosition, int nLength)
        { }

        public void GetSelection(out long lPosition, out short sOffset, out int nLength)
        {
            // Position -1 with offset and length 0 is how the page reports that nothing is
            // selected.
            lPosition = -1;
            sOffset = 0;
            nLength = 0;

        }
        #endregion

        #region IEditorPage
        public virtual string PageName
        {
            get { return string.Empty; }
        }

        public virtual Icon Icon
        {
            get { return null; }
        }

        public virtual Control Control
        {
            get
            {
                return (Control)this;
            }
        }

        #endregion
    }
}
