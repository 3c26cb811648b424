/*
 * Shows the transmit and receive PDO editors of a CANbus device and feeds them data from the
 * slave's object dictionary, plus templates from the profile database. The connector frame's
 * ParameterChanged event keeps the node ID pushed into both editors. Reload runs only while the
 * page is visible and ends by applying the selection held in _desiredEditorPagePosition. Positions
 * put the object index in the upper 16 bits and a sub-index in the lower 16, and a mapping row is
 * marked by adding 512 to its PDO index.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
	/// <summary>
	/// The "Process Data Objects(PDO)" sheet
	/// </summary>
	public partial class PDOPage : EditorPageBase, IVisibleEditor, IEditorPageAppearance3	
	{
		CANBusLocalDeviceEditor _editor = null;
		private IConnectorEditorFrame _frame = null;
		private int _nConnectorID;
		PDOEditorControl _TPDOEditor = null;
		PDOEditorControl _RPDOEditor = null;
		
		uint _uiNodeID = 0;
		
		private bool _bIsOnline = false;
		private bool _bIsVisible = false;
		private uint _desiredEditorPagePosition = 0;

		/// <summary>
		/// Constructor
		/// </summary>
		public PDOPage()
		{
			// This call is required by the Windows.Forms Designer.
			
			InitializeComponent();

			// The split view is created in InitializeComponent, so both editors can only be cached
			// after that call.
			_TPDOEditor = _pdoView.TPDOEditor;
			_RPDOEditor = _pdoView.RPDOEditor;
		}

		#region IEditorPage interface
		public override string PageName
		{
			get
			{
				return Strings.PDOPageName;
			}
		}

		public string PageIdentifier
		{
			get
			{
				return "CANbusLocalDevicePDO";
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

			// A null value with a frame attached only unsubscribes and returns early; _frame keeps
			// its old reference and the node ID is not reread. Otherwise the new frame is stored
			// and subscribed, then UpdateNodeID(null) reads the node ID from it.
			set
			{
				if (value == null && _frame != null)
				{
					_frame.ParameterChanged -= new ParameterChangedEventHandler(OnParameterChanged);
					return;
				}
				else
				{
					_frame = value;
					
					if (_frame != null)
						_frame.ParameterChanged += new ParameterChangedEventHandler(OnParameterChanged);
				}
				UpdateNodeID(null);
			}
		}
		
		private void OnParameterChanged(object sender, ParameterChangedEventArgs e) 
		{
			if (e.Parameter!=null && e.Parameter.Id == (long)CANConstants.CAN_DEVICE_NODEID)
			{
				UpdateNodeID(e.Parameter);
			}
		}
		
		/// <summary>
		/// With a null argument the node ID parameter is looked up through the frame on the
		/// connector of Editor.ConnectorId. Any exception, such as a NullReferenceException when no
		/// frame or editor is set yet, is swallowed, and both editors keep their previous node ID.
		/// </summary>
		private void UpdateNodeID(IParameter NodeIDParam)
		{
			try
			{
				if(NodeIDParam == null)
				{
					NodeIDParam = _frame.GetConnector(Editor.ConnectorId, false).HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_NODEID);
				}
				
				if(NodeIDParam!=null)
				{
					object vValue;
					TypeClass vType;
					APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetInteger(NodeIDParam.Value, out vValue, out vType);
					_uiNodeID = Convert.ToUInt32(vValue);
					
					_TPDOEditor.NodeID = _uiNodeID;
					_RPDOEditor.NodeID = _uiNodeID;
				}
			}
			catch{}
		}


		/// <summary>
		/// The reference to the editor
		/// </summary>
		public CANBusLocalDeviceEditor Editor
		{
			get
			{
				return _editor;
			}

			set
			{
				_editor = value;
			}
		}
		#endregion
		
		public void Reload()
		{
			if(_bIsVisible==true)
			{
				//PDO Infos from slave od
				PDOInfo newPDOs = new PDOInfo(_editor.SlaveParameter.OD);
				
				//PDO Infos from database
				PDOInfo otherPDOs;
				if(_editor.SlaveParameter.Database != null)
				{
					otherPDOs = new PDOInfo(_editor.SlaveParameter.Database.ProfileDatabase);
				}else{
					otherPDOs = new PDOInfo(new PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CANObjectDictionary());
				}
				
				// Pass 0 fills the receive templates starting at 0x1400, and pass 1 fills the
				// transmit templates starting at Index_18xxh. Each pass adds a default PDOObject
				// for every missing index among the 512 from the start index, so for receive PDOs
				// the templates cover 0x1400 through 0x15FF.
				for(int i=0; i<2; i++)
				{
					uint uiStartIndex=0;
					SortedList<uint, PDOObject> PDODatabaseCollection=null;
					if(i==0)
					{	//RPDO
						uiStartIndex = 0x1400;
						PDODatabaseCollection=otherPDOs.lRxPDOList;
					}
					else
					{	//TPDO
						uiStartIndex = (uint)CANIndexType.Index_18xxh;
						PDODatabaseCollection=otherPDOs.lTxPDOList;
					}
					
					for (uint uiIndex = uiStartIndex; uiIndex <= uiStartIndex+511 ; uiIndex++)
					{    
						if (!PDODatabaseCollection.ContainsKey(uiIndex))
						{
							PDOObject po = new PDOObject();
						
							po.uiIndex = uiIndex;
							po.SetDefaultSettings(null);
						
							PDODatabaseCollection.Add(uiIndex,po);
						}	
					}
				}	
				
				// Both editors get the same newPDOs instance, but each gets its own template list.
				_TPDOEditor.PDOInfo	= newPDOs;		
				_TPDOEditor.PDOTemplates = otherPDOs.lTxPDOList;
				_TPDOEditor.SlaveParameter = _editor.SlaveParameter;
				_TPDOEditor.Reload();
			
				_RPDOEditor.PDOInfo = newPDOs;
				_RPDOEditor.PDOTemplates = otherPDOs.lRxPDOList;
				_RPDOEditor.SlaveParameter = _editor.SlaveParameter;
				_RPDOEditor.Reload();
				UpdateEditorPosition();
			}
		}
		
		
		#region IOnlineModeAppearance interface
		public IList<Control> OnlineModeExcludeList
		{
			get
			{
				List<Control> list = new List<Control>();
				list.Add(_pdoView);
				return list;
			}
		}

		public bool IsOnline
		{
			set
			{
				// The editors are read-only while online and also whenever the slave has no device
				// description; this needs _editor to be set.
				_TPDOEditor.ReadOnly = value||!_editor.SlaveParameter.IsDevdescAvailable;
				_RPDOEditor.ReadOnly = value||!_editor.SlaveParameter.IsDevdescAvailable;
				_bIsOnline = value;
			}
		}
		#endregion

		#region IEditorPageAppearance2 Members

		public bool HasOnlineMode
		{
		    get { return false; }
		}

		public bool IsHidden
		{
		    get { return !_bIsVisible; }
		    set 
			{
				// Hiding saves the current position, so that the Reload triggered on the next show
				// can select it again.
				_bIsVisible = !value;
				
				if(_bIsVisible == true)
				{
					Reload();
				}else{
					_desiredEditorPagePosition = base.EditorPagePosition;
				}
			}
		}

		#endregion
		
		public static long CalculatePagePosition(IODObject obj)
		{
			return CalculatePagePosition((int)obj.Index, obj.SubIndex);
		}
		
		/// <summary>
		/// For example, index 0x1600 and sub-index 2 give 0x16000002 before encoding. A negative
		/// index or sub-index adds nothing.
		/// </summary>
		public static long CalculatePagePosition(int iIndex, int iSubIndex)
		{
			int iPos = 0;
			if (iIndex >= 0)
			{
				iPos = iIndex << 16;
			}
			if (iSubIndex >= 0)
			{
				iPos += (ushort)iSubIndex;
			}
			return MessagePositionHelper.EncodePosition(0, (uint)iPos);
		}

		#region IEditorPageAppearance3 Members

		public override byte EditorPageSelectionIdentifier
		{
			get { return 0; }
		}

		/// <summary>
		/// This is the inverse of the getter's encoding. 0x1400 through 0x15FF selects a receive
		/// PDO row, and 0x1600 through 0x17FF selects a mapping entry. For example, 0x1602 with
		/// sub-index 3 selects PDO 0x1402, mapping 2. The transmit range starting at Index_18xxh
		/// works the same way.
		/// </summary>
		public void UpdateEditorPosition()
		{
			if (EditorPagePosition != _desiredEditorPagePosition)
			{
				uint iIndex = _desiredEditorPagePosition >> 16;
				short iSubIndex = (short)_desiredEditorPagePosition;
				if (iIndex >= 0x1400 && iIndex <= 0x17ff)
				{
					_RPDOEditor?.DeselectAll();
					if (iIndex <= 0x1400 + 511)
					{
						_RPDOEditor?.Select(iIndex);
					}
					else
					{
						_RPDOEditor?.Select(iIndex - 512, iSubIndex - 1);
					}
				}
				else if(iIndex >= (uint)CANIndexType.Index_18xxh && iIndex <= 0x1bff)
				{
					_TPDOEditor?.DeselectAll();
					if (iIndex <= (uint)CANIndexType.Index_18xxh + 511)
					{
						_TPDOEditor?.Select(iIndex);
					}
					else
					{
						_TPDOEditor?.Select(iIndex - 512, iSubIndex - 1);
					}
				}
			}
		}

		/// <summary>
		/// The selection is read from whichever editor has focus, and the transmit editor is
		/// checked first. If neither has focus, 0 is returned and the base value is left untouched.
		/// A selected mapping entry becomes index plus 512 and mapping number plus 1, so PDO 0x1800
		/// with mapping 0 gives 0x1A00, sub-index 1.
		/// </summary>
		public override uint EditorPagePosition
		{
			get
			{
				PDOEditorControl editor = null;
				if (_TPDOEditor.ContainsFocus)
				{
					editor = _TPDOEditor;
				}
				else if (_RPDOEditor.ContainsFocus)
				{
					editor = _RPDOEditor;
				}
				if (editor != null)
				{
					int iIndexColumn = editor.SelectedPDOIndex;
					int iMappingNumberColumn = editor.SelectedMappingNumber;
					int iIndex = iIndexColumn;
					int iSubIndex = 0;
					if (iMappingNumberColumn >= 0 && iIndexColumn >= 0)
					{
						iIndex = iIndexColumn + 512;
						iSubIndex = iMappingNumberColumn + 1;
					}
					base.EditorPagePosition = (uint)CalculatePagePosition(iIndex, iSubIndex);
					return base.EditorPagePosition;
				}
				return 0;
			}
			// Setting the position also applies it right away, by selecting the matching row in
			// the editor that owns that index range.
			set
			{
				_desiredEditorPagePosition = value;	//otherwise, EditorPagePosition will always contain query Value before the actual scrolling of the page have occurred.
				base.EditorPagePosition = value;
				UpdateEditorPosition();
			}
		}

		#endregion
	}
}; // namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
