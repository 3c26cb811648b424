using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation.EditorPages
{
    /// <summary>
    /// This Class is needed for the CanBus Editor (Master/Slave). It's trying to build a optical interface to 
    /// in patameter.
    /// </summary>
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_general.htm")]
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/general_configuration.htm")]
    public partial class GeneralConfigurationPage : UserControl, IEditorPage, IEditorPageAppearance, IVisibleEditor
    {
        int _nConnectorID = 0;
        /// <summary>
        /// The frame to access the connector, which has to be edited.
        /// </summary>
        private IConnectorEditorFrame frame = null;
        /// <summary>
        /// The Editor which has to be updated
        /// </summary>
        CANBusLocalDeviceEditor _editor = null;

        /// It's required if the Page is behind another Page and an Update it called. Afterwards we have one
        /// Update more.
        private bool _bReload;
        /// <summary>
        /// This is true only while Reload is running. It keeps control events from being taken as
        /// user edits.
        /// </summary>
        private bool _bReloadActive;

        /// <summary>
        /// Need for the IVisibleEditor to disable and enable the Controlls. If they are behind an other Page, 
        /// they slow down the system!
        /// </summary>
        private bool _bIsHidden;
        
        /// <summary>
        /// Creats the Instance of the GeneralConfigurationPage and initialize the components.
        /// </summary>
        public GeneralConfigurationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name of the Page which should be shown
        /// </summary>
        public string PageName
        {
            get 
            { 
                return Strings.GeneralConfigPage;
            }
        }
   
        /// <summary>
        /// No Icon is shown, cause of PageName!
        /// </summary>
        public Icon Icon
        {
            get 
            {
                return null; 
            }
        }

        /// <summary>
        /// Editor Page is "this"UserControl
        /// </summary>
        public Control Control
        {
            get 
            { 
                return this;
            }
        }

        /// <summary>
        /// The Identifer is obvious, but it isn't mentioned in the offical function-description
        /// </summary>
        public string PageIdentifier
        {
            get 
            {
                return "CANbusLocalDeviceConfigPage";
            }
        }

        #region IEditorPage Members
        /// <summary>
        /// The ID of the connector which is edited
        /// </summary>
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

        /// <summary>
        /// We have to add an delegate to the EventHandler. If we aren't, the changes in the page are not written 
        /// to the frame and the window.
        /// </summary>
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return frame;
            }
            set
            {
                // Passing null unsubscribes from the current frame but keeps the reference in the
                // field.
                if (value == null)
                {
                    frame.ParameterChanged -= new ParameterChangedEventHandler(frame_ParameterChanged);
                }
                else
                {
                    frame = value;
                    frame.ParameterChanged += new ParameterChangedEventHandler(frame_ParameterChanged);
                }
            }
        }
        #endregion
        /// <summary>
        /// The Editor is the Obejct Editor where all the data are stored!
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
        #region IEditorPage Members
        /// <summary>
        /// The Update gets the data from the Object Editor and shows them on the screen!
        /// </summary>
        public void Reload()
        {
            try
            {
                // While this flag is set, SetProjectChange returns at once. Filling the controls
                // below fires their ValueChanged and TextChanged events, and without the flag
                // those events would write the values straight back and mark the parameters as
                // changed.
                _bReloadActive = true;
            
                // Each range is set before its Value, because NumericUpDown throws when Value
                // falls outside Minimum and Maximum. The designer widens only the node ID range,
                // so without these lines the identity fields would keep the default 0 to 100 range
                // and reject larger numbers.
                _numNodeId.Minimum = 1;
                _numNodeId.Maximum = 127;

                _numProductNumber.Minimum = 0;
                _numProductNumber.Maximum = UInt32.MaxValue;

                _numVendorNumber.Minimum = 0;
                _numVendorNumber.Maximum = UInt32.MaxValue;

                _numRevisionNumber.Minimum = 0;
                _numRevisionNumber.Maximum = UInt32.MaxValue;

                if (_editor != null)
                {
                    #region general
                    // The stored node ID is clamped into 1 to 127 rather than assigned directly.
                    // For example, a stored 0 shows as 1 and a stored 200 shows as 127, which
                    // keeps the Value assignment from throwing.
                    if (_editor.SlaveParameter.uiNodeID < _numNodeId.Minimum)
                    {
                        _numNodeId.Value = _numNodeId.Minimum;
                    }
                    else if (_editor.SlaveParameter.uiNodeID > _numNodeId.Maximum)
                    {
                        _numNodeId.Value = _numNodeId.Maximum;
                    }
                    else
                    {
                        _numNodeId.Value = _editor.SlaveParameter.uiNodeID;
                    }

                    if (_editor.SlaveParameter.nodeIdAccess == AccessRight.ReadWrite)
                    {
                        _numNodeId.Enabled = true;
                    }
                    else
                    {
                        _numNodeId.Enabled = false;
                    }

                    _tbProductName.Text = _editor.SlaveParameter.stProductName;
                    if (_editor.SlaveParameter.ProductNameAccess == AccessRight.ReadWrite)
                    {
                        _tbProductName.Enabled = true;
                    }
                    else
                    {
                        _tbProductName.Enabled = false;
                    }

                    _tbVendorName.Text = _editor.SlaveParameter.stVendorName;
                    if (_editor.SlaveParameter.vendorNameAccess == AccessRight.ReadWrite)
                    {
                        _tbVendorName.Enabled = true;
                    }
                    else
                    {
                        _tbVendorName.Enabled = false;
                    } 
                    #endregion

                    #region EDS Settings
                    // The identity numbers are read from the object dictionary, not from
                    // SlaveParameter. A field stays disabled when its dictionary entry is missing,
                    // whatever its access right says, because SetProjectChange has no entry to
                    // write it to.
                    IdentityObject idObj = new IdentityObject(_editor.SlaveParameter.OD);

                    _numVendorNumber.Value = idObj.uiVendorID;
                    if (idObj.VendorObj != null)
                    {
                        _numVendorNumber.Enabled = (_editor.SlaveParameter.VendorNumberAccess == AccessRight.ReadWrite);
                    }
                    else
                    {
                        _numVendorNumber.Enabled = false;
                    }

                    _numProductNumber.Value = idObj.uiProductCode;
                    if (idObj.ProductObj != null)
                    {
                        _numProductNumber.Enabled = (_editor.SlaveParameter.ProductNumberAccess == AccessRight.ReadWrite);
                    }
                    else
                    {
                        _numProductNumber.Enabled = false;
                    }

                    _numRevisionNumber.Value = idObj.uiRevision;
                    if (idObj.RevisionObj != null)
                    {
                        _numRevisionNumber.Enabled = (_editor.SlaveParameter.RevisionNumberAccess == AccessRight.ReadWrite);
                    }
                    else
                    {
                        _numRevisionNumber.Enabled = false;
                    }
                    #endregion
                }
            }
            catch
            {

            }
            finally 
            {
                // The flag is always cleared, even after an exception, so that later user edits
                // are written back again.
                _bReloadActive = false;
            }
        }
        #endregion

        #region IVisibleEditor Members
        /// <summary>
        /// The variable _bReload is true, if the function Reload is called and afertwards the Device View was closed and 
        /// the tabs of the DeviceView are changed. The Reload avoids longlatency in the Software by starting the computation 
        /// later
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return _bIsHidden;
            }
            set
            {
                _bIsHidden = value;
                // A reload requested while the page was hidden runs only once the page is shown
                // again. The flag is cleared before Reload is called.
                if (!_bIsHidden && _bReload)
                {
                    _bReload = false;
                    Reload();
                }
            }
        }
        #endregion
        #region Event Handling

        /// <summary>
        /// Marks the page to be reloaded when it becomes visible again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frame_ParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // This only marks the page for a reload. The reload itself runs when IsHidden is set
            // to false.
            _bReload = true;
        }
        
        /// <summary>
        /// Uses form Window Editor to edit the I/O Mapping.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btEditIO_Click(object sender, EventArgs e)
        {
            // The dialog edits clones, so the stored ranges stay untouched unless the dialog
            // closes with OK and a difference is found.
            FormEditIORange dlg = new FormEditIORange();
            List<IoRange> ioRange = new List<IoRange>();

            foreach (IoRange range in _editor.SlaveParameter.IoRangeMgr.IoRanges)
            {
                ioRange.Add(range.Clone() as IoRange);
            }
            dlg.IoRangeList = ioRange;
         
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                bool bHasChanged = false;
                // Two empty lists count as unchanged, because the comparison loops then never run.
                if (_editor.SlaveParameter.IoRangeMgr.IoRanges.Count != dlg.IoRangeList.Count)
                {
                    bHasChanged = true;
                }
                else
                {
                    foreach (IoRange range in _editor.SlaveParameter.IoRangeMgr.IoRanges)
                    {
                        foreach (IoRange item in dlg.IoRangeList)
                        {
                            if (!item.Equals(range))
                            {
                                bHasChanged = true;
                            }
                        }
                    }
                }
                
                if (bHasChanged)
                {
                    // SetProjectChange runs before the new list is assigned, so the control values
                    // and bChanged are written before the ranges are replaced.
                    SetProjectChange(this, new EventArgs());
                    _editor.SlaveParameter.IoRangeMgr.IoRanges = dlg.IoRangeList;
                }
            }            
        }

        /// <summary>
        /// Opens The FormEditSDORange to edit the SDO Parameter.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btEditSDOParam_Click(object sender, EventArgs e)
        {
            // This follows the same clone, compare and assign order as the I/O range dialog.
            FormEditSDORange dlg = new FormEditSDORange();
            List<SDOParameter> sdoRange = new List<SDOParameter>();
            foreach (SDOParameter parameter in _editor.SlaveParameter.SdoRangeMgr.SDORanges)
            {
                sdoRange.Add(parameter.Clone() as SDOParameter);
            }
            dlg.SdoRangeList = sdoRange;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                bool bHasChanged = false;
                if (_editor.SlaveParameter.SdoRangeMgr.SDORanges.Count != dlg.SdoRangeList.Count)
                {
                    bHasChanged = true;
                }
                else
                {
                    foreach (SDOParameter range in _editor.SlaveParameter.SdoRangeMgr.SDORanges)
                    {
                        foreach (SDOParameter item in dlg.SdoRangeList)
                        {
                            if (!item.Equals(range))
                            {
                                bHasChanged = true;
                            }
                        }
                    }
                }

                if (bHasChanged)
                {
                    // Called first, for the same reason as in the I/O dialog handler.
                    SetProjectChange(this, new EventArgs());
                    _editor.SlaveParameter.SdoRangeMgr.SDORanges = dlg.SdoRangeList;
                }                    
            }
        }

        /// <summary>
        /// Writes the EDS file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btGenEDSFile_Click(object sender, EventArgs e)
        {
            // The editor is saved and reloaded first, so the exporter sees the persisted
            // parameters. The product name is passed to ExportEDSFile.
            _editor.Save(true);
            _editor.Reload();
            EDSExport exporter = new EDSExport(_editor.SlaveParameter);
            exporter.ExportEDSFile(_editor.SlaveParameter.stProductName);
        }

        /// <summary>
        /// To change the Parameters only, when the IO-Mapping window is displayed. bReload is used because 
        /// the window changes after the new values were stored.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetProjectChange(object sender, EventArgs e)
        {
            // This is the shared handler for every ValueChanged and TextChanged event on the page,
            // and for both dialog buttons. It does nothing while Reload is filling the controls.
            if (!_bReloadActive)
            {
                ConnectorEditorFrame.GetConnector(ConnectorId, true);
                
                if (_editor != null)
                {
                    _editor.SlaveParameter.bChanged = true;
                    // The cast is within range, because the control limits the node ID to 1 to
                    // 127.
                    _editor.SlaveParameter.uiNodeID = (uint)_numNodeId.Value;
                    _editor.SlaveParameter.stProductName = _tbProductName.Text;
                    _editor.SlaveParameter.stVendorName = _tbVendorName.Text;

                    IdentityObject idObj = new IdentityObject(_editor.SlaveParameter.OD);
                    if (idObj.VendorObj != null)
                    {
                        // The numbers are stored as decimal text in DefaultValue. For example, a
                        // vendor number of 42 becomes "42". Each is written only when its
                        // dictionary entry exists.
                        idObj.VendorObj.DefaultValue = _numVendorNumber.Value.ToString();
                    }

                    if (idObj.ProductObj != null)
                    {
                        idObj.ProductObj.DefaultValue = _numProductNumber.Value.ToString();
                    }
                    if (idObj.RevisionObj != null)
                    {
                        idObj.RevisionObj.DefaultValue = _numRevisionNumber.Value.ToString();
                    }                    
                }
            }
        }
        #endregion
      
    }
}
