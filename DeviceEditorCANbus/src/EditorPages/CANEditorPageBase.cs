/*
 * Provides a WinForms base page for CAN device editors. It routes the Select All and Delete
 * commands to a focused child control that implements ICommands. The marking and selection members
 * do nothing, and GetSelection reports no selection. Subclasses override PageName, Icon and
 * Control.
 */
using System;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.EditorPages
{
	public class CANEditorPageBase : UserControl, IEditorPage3
	{
		/// <summary>
		/// Follows the ActiveControl chain down from this page while each level is a
		/// ContainerControl. Returns the outermost level that contains focus and implements
		/// ICommands, or null when the chain ends first.
		/// </summary>
		private ICommands GetFocusedCommandControl()
		{
			ContainerControl cc = this;
			ICommands focusedCommandControl = null;
			while (cc != null)
			{
				if (cc.ContainsFocus)
				{
					focusedCommandControl = cc as ICommands;
					if (focusedCommandControl != null)
					{
						break;
					}
				}
				cc = cc.ActiveControl as ContainerControl;
			}
			return focusedCommandControl;
		}
		/// <summary>
		/// Only Select All and Delete can return true, and only when a focused ICommands control
		/// allows them.
		/// </summary>
		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			bool bSupported = commandGuid == CommandGuids.GUID_EDITSELECTALL || commandGuid == CommandGuids.GUID_EDITDELETE;
			if (bSupported)
			{
				ICommands commands = GetFocusedCommandControl();
				if (commands != null)
				{
					if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
					{
						return commands.CanSelectAll;
					}
					if (commandGuid == CommandGuids.GUID_EDITDELETE)
					{
						return commands.CanDelete;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Other command GUIDs and the case with no focused ICommands control are ignored silently.
		/// </summary>
		public void ExecuteStandardCommand(Guid commandGuid)
		{
			ICommands commands = GetFocusedCommandControl();
			if (commands != null)
			{
				if (commandGuid == CommandGuids.GUID_EDITSELECTALL)
				{
					commands.SelectAll();
				}
				else if (commandGuid == CommandGuids.GUID_EDITDELETE)
				{
					commands.DeleteSelectedItems();
				}
			}
		}

        public void Mark(long nPosition, int nLength, object tag)
        {
        }
        public void UnmarkAll(object tag)
        {
        }
        public void Select(long nPosition, int nLength)
        {
        }
        /// <summary>
        /// A position of -1 with zero length means no selection.
        /// </summary>
        public void GetSelection(out long lPosition, out short sOffset, out int nLength)
        {
            lPosition = -1;
            sOffset = 0;
            nLength = 0;
        }

		public virtual string PageName
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual Icon Icon
		{
			get
			{
				return null;
			}
		}

		public virtual Control Control
		{
			get
			{
				return this;
			}
		}
	}
}
