using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
	/// <summary>
	/// Base for the editor pages. It routes Select All and Delete to the focused control and maps
	/// message positions to a page by its identifier byte.
	/// </summary>
	public class EditorPageBase : System.Windows.Forms.UserControl, PELTELOR.ElreVia.DeviceEditor.IEditorPage3
	{
		#region member

		/// <summary>
		/// Walks the ActiveControl chain down from the page and returns the first container that
		/// holds the focus and implements ICommands. The walk ends with null once the active
		/// control is not a ContainerControl.
		/// </summary>
		private PELTELOR.ElreVia.DeviceEditorCANbusDevice.ICommands GetFocusedCommandControl()
		{
			ContainerControl ctrl = this; // Control that has the focus or contains the control with the focus.
			ICommands commandControl = null;

			while( ctrl != null )
			{
				if( ctrl.ContainsFocus )
				{
					commandControl = ctrl as PELTELOR.ElreVia.DeviceEditorCANbusDevice.ICommands;

					if( commandControl != null ) break;
				}
				ctrl = ctrl.ActiveControl as ContainerControl;
			}
			return commandControl;
		}
		#endregion
        
		#region IEditorPage Member

		public bool CanExecuteStandardCommand(Guid commandGuid)
		{
			// Only the standard commands Edit.SelectAll and Edit.Delete are handled.
			if( ( commandGuid != CommandGuids.GUID_EDITSELECTALL ) && ( commandGuid != CommandGuids.GUID_EDITDELETE ) ) return false;

			PELTELOR.ElreVia.DeviceEditorCANbusDevice.ICommands commandControl = GetFocusedCommandControl();
			if( commandControl != null )
			{
				if( commandGuid == CommandGuids.GUID_EDITSELECTALL )
				{
					return commandControl.CanSelectAll;
				}
				if( commandGuid == CommandGuids.GUID_EDITDELETE )
				{
					return commandControl.CanDelete;
				}
			}
			return false;
		}

		public void ExecuteStandardCommand(Guid commandGuid)
		{
			PELTELOR.ElreVia.DeviceEditorCANbusDevice.ICommands commandControl = GetFocusedCommandControl();
			if( commandControl != null )
			{
				// Other command GUIDs are ignored.
				if( commandGuid == CommandGuids.GUID_EDITSELECTALL )
				{
					commandControl.SelectAll();
				}
				else if( commandGuid == CommandGuids.GUID_EDITDELETE )
				{
					commandControl.DeleteSelectedItems();
				}
			}

		}

		public void Mark( long nPosition , int nLength, object tag )
		{
		}

		public void UnmarkAll( object tag )
		{
		}

		public void Select( long nPosition, int nLength)
		{
		}

		/// <summary>
		/// Checks if the position fits to the page
		/// </summary>
		/// <param name="lPosition">lPosition</param>
		/// <param name="sOffset">sOffset</param>
		/// <param name="nLength">nLength</param>
		/// <returns>true if the position fits, false otherwise</returns>
		public bool TrySelection( long lPosition, short sOffset, int nLength)
		{
			byte orderByte;
			uint pagePos;
			// A position is accepted only when its identifier byte equals this page's. The rest is
			// passed to EditorPagePosition, whose setter derived pages use to select an entry.
			// Offset and length are ignored.
			if(MessagePositionHelper.DecodePosition(lPosition, out orderByte, out pagePos))
			{
				if(orderByte == EditorPageSelectionIdentifier)
				{
					EditorPagePosition = pagePos;
					return true;
				}
			}

			return false;
		}

		public void GetSelection( out long lPosition, out short sOffset, out int nLength )
		{
			// Pairs with TrySelection. Offset and length are always 0.
			lPosition = MessagePositionHelper.EncodePosition(this.EditorPageSelectionIdentifier, this.EditorPagePosition);
			sOffset = 0;
			nLength = 0;
		}
       
        /// <summary>
        /// Identifies the page in an encoded message position.
        /// </summary>
        public virtual byte EditorPageSelectionIdentifier
        {
            // Derived pages must return distinct identifiers that match the one used when their
            // message positions are encoded.
            get { return 0; }
        }

		/// <summary>
		/// The position selected in this page.
		/// </summary>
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

		uint _EditorPagePosition;
		/// <summary>
		/// The title of the editor tab for this page
		/// </summary>
		public virtual string PageName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// The icon of the editor tab for this page
		/// </summary>
		public virtual System.Drawing.Icon Icon
		{
			get { return null; }
		}
		
		/// <summary>
		/// The control to be displayed in this page
		/// </summary>
		public virtual System.Windows.Forms.Control Control
		{
			// The page itself is the displayed control.
			get { return this; }
		}

		#endregion

		#region Designer handling
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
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
		#endregion
	}
}
