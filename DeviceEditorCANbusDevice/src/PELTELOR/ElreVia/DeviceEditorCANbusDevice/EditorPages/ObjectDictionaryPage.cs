/*
 * Editor page that hosts an ODView showing the local CAN device's object dictionary and ties it to
 * the device editor, the online state and message navigation. Assigning Editor hands the slave
 * parameter and device GUID to the view; IsOnline and the device description decide whether it is
 * read-only, and each switch from hidden to visible reloads the database. Message positions built
 * by CalculatePagePosition carry page tag 0x01, which EditorPageSelectionIdentifier matches, so
 * the base TrySelection routes them here and the EditorPagePosition setter selects the object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditor;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
	/// <summary>
	/// Editor page showing the object dictionary of the local CAN device.
	/// </summary>
	[AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_object_directory.htm")]
	public class ObjectDictionaryPage : EditorPageBase, IEditorPageAppearance3, IVisibleEditor
    {
        #region member
		private CANBusLocalDeviceEditor _editor;
		private IConnectorEditorFrame _frame;
		private CANSlaveParameter _SlaveParameter;
		private int _nConnectorID;
		private bool _bIsOnline=false;
		private bool _bIsVisible=false;
        #endregion

		public ObjectDictionaryPage()
		{
			InitializeComponent();
		}		
		
		public override string PageName
        {
            get
            {
				return Strings.ObjectDictionaryPage;
            }
        }

		public string PageIdentifier
		{
			get
			{
				return "CANbusLocalDeviceODPage";
			}
		}

        public int ConnectorId
        {
            get
            {
                return _nConnectorID;
            }
            set
            {
                _nConnectorID = value;
            }
        }


        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _frame;
            }
            set
            {
                _frame = value;
            }
        }

		public CANBusLocalDeviceEditor Editor
		{
			get
			{
				return _editor;
			}
			set
			{
				_editor = value;

				// Read-only while online or when no device description is available.
				if(_editor!=null)
				{
					_SlaveParameter = _editor.SlaveParameter;
					_ODView.SlaveParameter = _SlaveParameter;
					_ODView.DeviceGuid = (_editor.ConnectorEditorFrame.GetAssociatedDeviceObject( false )).MetaObject.ObjectGuid;
					_ODView.ReadOnly = _bIsOnline || !_SlaveParameter.IsDevdescAvailable;
				}
			}
		}

        public void Reload()
        {
            _ODView.Refresh();
        }

		/// <summary>
		/// Selects the object with the given index and subindex.
		/// </summary>
		public void SelectObject(int iIndex, int iSubIndex)
		{
				_ODView.SelectObject( iIndex, iSubIndex );
		}

		/// <summary>
        /// Controls which are excluded from the online mode handling
        /// </summary>
        public IList<Control> OnlineModeExcludeList
        {
			get
			{
				List<Control> excludeList = new List<Control>();

				excludeList.Add( _ODView );

				return excludeList;
            }
        }

		/// <summary>
        /// sets the online mode
        /// </summary>
        public bool IsOnline
        {
			// Editor must be assigned first, because this reads _SlaveParameter.
			set
			{
				_bIsOnline = value;

				_ODView.ReadOnly = value || !_SlaveParameter.IsDevdescAvailable;
			}
		}

        /// <summary>
        /// The page has no online mode of its own
        /// </summary>
        public bool HasOnlineMode
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// sets the hidden/visible mode
        /// </summary>
        public bool IsHidden
		{
			get
			{
				return !_bIsVisible;
			}

			set
			{
				_ODView.IsHidden = value;

				// True only when the page is being shown (value false) while it was hidden
				// (_bIsVisible false), so the database is loaded on the hidden-to-visible switch
				// and not again while the page stays visible.
				if( _bIsVisible == value && !value )
				{
					 _ODView.Database = _editor.SlaveParameter.Database;
				}

				_bIsVisible = !value;
			}
		}

        public override byte EditorPageSelectionIdentifier
        {
            // Must equal the tag that CalculatePagePosition passes to EncodePosition, or
            // TrySelection rejects this page's messages.
            get { return 0x1; }
        }

        public override uint EditorPagePosition
        {
            get
            {
				// Always reports 0; the selected object is kept by the view, not by this property.
				return 0;
			}
            set
            {
				// Zero means no object and leaves the selection unchanged. The high 16 bits are
				// the index and the low 16 bits, cast to short, the subindex: 0x1018FFFF gives
				// index 0x1018 and subindex -1.
				if(value != 0)
				{
					int iIndex = (int)value >> 16;
					short iSubIndex = (short)value;
					
					_ODView.SelectObject(iIndex, iSubIndex);
				}

				base.EditorPagePosition = value;
			}
		}

        /// <summary>
        /// Calculates the message position of an object on this page.
        /// </summary>
        public static long CalculatePagePosition(IODObject obj)
        {
            // The (ushort) cast packs a subindex of -1 as 0xFFFF, which the EditorPagePosition
            // setter turns back into -1; index 0x2000 with subindex 3 gives 0x20000003.
            uint pagePos = (obj.Index << 16);
            pagePos += (ushort)obj.SubIndex;
            return MessagePositionHelper.EncodePosition(0x01, pagePos);
        }


		#region Designer handling

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if( components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectDictionaryPage));
			this._ODView = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ODView();
			this.SuspendLayout();
			// 
			// _ODView
			// 
			this._ODView.Database = null;
			this._ODView.DeviceGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
			resources.ApplyResources(this._ODView, "_ODView");
			this._ODView.IsHidden = true;
			this._ODView.Name = "_ODView";
			this._ODView.ReadOnly = false;
			// 
			// ObjectDictionaryPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._ODView);
			resources.ApplyResources(this, "$this");
			this.Name = "ObjectDictionaryPage";
			this.ResumeLayout(false);
		}
		#endregion
		private PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ODView _ODView;
		
		#endregion		
	}
}
