using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
	/// Editor by using new EditorFrame.
	/// </summary>
	public class CANBusLocalDeviceEditor : IConnectorEditor
    {
        /// <summary>
        /// Selects the connector in Reload and Save. It also tells this editor's own parameter
        /// events apart from those of the safety editor.
        /// </summary>
        int _nConnectorID;
        IConnectorEditorFrame _frame;
        /// <summary>
        /// Only one page set is used per editor: these three pages, or _configpageold alone. A
        /// non-null _configpageold switches Pages and Save to the old format, and it is never
        /// cleared.
        /// </summary>
        GeneralConfigurationPage _configPage;
        OldImplementation.EditorPages.GeneralConfigurationPage _configpageold;
        ObjectDictionaryPage _ODPage;
        PDOPage _PDOPage;
        /// <summary>
        /// Set while Save writes, so that ParameterChanged events raised by the write are ignored.
        /// </summary>
        bool _bInSave;
        private ConfiguratorOptions _ConfigOptions;
        /// <summary>
        /// Created in the first Reload and then kept across later reloads unless the setter
        /// replaces it.
        /// </summary>
        private CANSlaveParameter _SlaveParameter;

        /// <summary>
        /// The lookup is repeated on every call. The result is null when the frame has no device
        /// object or no safety editor is registered under that device's guid.
        /// </summary>
        public CANopenSafetySlaveDeviceEditor SafetyEditor
        {
            get
            {
                CANopenSafetySlaveDeviceEditor editor = null;
                IDeviceObject dev = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
                if (dev != null && dev.MetaObject != null)
                    Exchange.dtSafeEditorByGuid.TryGetValue(dev.MetaObject.ObjectGuid, out editor);
                return editor;
            }
        }

        public ConfiguratorOptions ConfigOptions
        {
            get
            {
                return _ConfigOptions;
            }
        }

        public CANSlaveParameter SlaveParameter
        {
            get { return _SlaveParameter; }
            set { _SlaveParameter = value; }
        }

		#region Public Methods

		public CANBusLocalDeviceEditor()
		{
		}

		public HideParameterDelegate GetParameterFilter()
		{
			return null;
		}

		public int ConnectorId
		{
			get { return _nConnectorID; }
			set { _nConnectorID = value; }
		}

		public IConnectorEditorFrame ConnectorEditorFrame
		{
			get
			{
				return _frame;
			}
			set
			{
			    // Registers this editor under the device guid and replaces any earlier entry for
			    // the same guid.
			    if (value != null)
			    {
			        IDeviceObject dev = value.GetAssociatedDeviceObject(false);
			        if (dev != null && dev.MetaObject != null)
			        {
			            if (Exchange.dtUnsafeEditorByGuid.ContainsKey(dev.MetaObject.ObjectGuid))
			                Exchange.dtUnsafeEditorByGuid[dev.MetaObject.ObjectGuid] = this;
			            else
			                Exchange.dtUnsafeEditorByGuid.Add(dev.MetaObject.ObjectGuid, this);
			        }
			    }

			    // Pages that already exist receive the new frame, including null, before the event
			    // subscription changes.
			    if (_configPage != null)
            		_configPage.ConnectorEditorFrame = value;
            	if (_configpageold != null)
            		_configpageold.ConnectorEditorFrame = value;
				if (_ODPage != null)
					_ODPage.ConnectorEditorFrame = value;
                if (_PDOPage != null)
                    _PDOPage.ConnectorEditorFrame = value;
				// A null value detaches the handler from the current frame, but _frame keeps that
				// frame.
				if (value == null)
					_frame.ParameterChanged -= new ParameterChangedEventHandler(_frame_ParameterChanged);
				else
				{
					_frame = value;
					_frame.ParameterChanged += new ParameterChangedEventHandler(_frame_ParameterChanged);
				}
			}
		}

		public bool HideGenericEditor
		{
			get { return true; }
		}

		/// <summary>
		/// Before the first Reload this returns an array of three nulls. Select skips null entries.
		/// </summary>
		public IEditorPage[] Pages
		{
			get
			{
				if (_configpageold != null)
					return new IEditorPage[] { _configpageold};
				return new IEditorPage[] { _configPage, _ODPage, _PDOPage };
			}
		}
	
		public void Reload()
		{
			// Throws if ConnectorEditorFrame is unset or the connector is missing, since con is
			// used without a check.
			IConnector con = ConnectorEditorFrame.GetConnector(ConnectorId, false);
		    _ConfigOptions = new ConfiguratorOptions(con);
            Version ver = ConfigVersionManager.GetConfigVersion(con.GetDeviceObject());

		    if(_SlaveParameter == null)
		    {
		        // The safety variant is chosen only when a safety editor is already registered for
		        // the same device. A later registration has no effect, because the parameter
		        // object is kept.
		        if(SafetyEditor != null)
		            _SlaveParameter = new SafetyCANSlaveParameter(this,SafetyEditor);
		        else
		            _SlaveParameter = new CANSlaveParameter(this);
		    }
		    if (ver != null && ver >= new Version(3, 5, 4, 0))
		    {
		        SlaveParameter.ReadConfig(con);
                // Pages are reused across reloads, and each one is given the frame, the connector
                // id and this editor before its own Reload.
                if (_configPage == null)
                    _configPage = new GeneralConfigurationPage();
                _configPage.ConnectorEditorFrame = ConnectorEditorFrame;
                _configPage.ConnectorId = ConnectorId;
                _configPage.Editor = this;
                _configPage.Reload();

                if (_ODPage == null)
                    _ODPage = new ObjectDictionaryPage();
                _ODPage.ConnectorEditorFrame = ConnectorEditorFrame;
                _ODPage.ConnectorId = ConnectorId;
                _ODPage.Editor = this;
                _ODPage.Reload();

                if (_PDOPage == null)
                    _PDOPage = new PDOPage();
                _PDOPage.Editor = this;
                _PDOPage.ConnectorId = ConnectorId;
                _PDOPage.ConnectorEditorFrame = ConnectorEditorFrame;
                _PDOPage.Reload();
		    }
			else
			{
			    // In the old path the page is rebuilt on every Reload instead of reused.
			    OldImplementation.ConfigHelperSimpleSlave.ReadConfig(con,SlaveParameter);           
				// create config page
				_configpageold = new OldImplementation.EditorPages.GeneralConfigurationPage();
				_configpageold.ConnectorEditorFrame = ConnectorEditorFrame;
				_configpageold.ConnectorId = ConnectorId;
				_configpageold.Editor = this;
				_configpageold.Reload();
			}
		}

		public void Save(bool bCommit)
		{
			// Nothing is written for a non-committing call or when SlaveParameter reports no
			// change.
			if (!bCommit || !SlaveParameter.bChanged)
				return;
			_bInSave = true;
			IConnector con = ConnectorEditorFrame.GetConnector(ConnectorId, true);
		    if (con != null)
		    {
		        // The write format follows which page set Reload built, so the data goes back in
		        // the format it was read from.
		        if (_configpageold != null)
		        {
		            OldImplementation.ConfigHelperSimpleSlave.SaveConfig(con, SlaveParameter);
		        }
		        else
		        {
		            SlaveParameter.SaveConfig(con);
		        }
		    }
			// The flag is cleared only when the connector was fetched, so an unwritten change stays
			// pending.
			if (con != null)
				SlaveParameter.bChanged = false;
			_bInSave = false;
		}

		/// <summary>
		/// called when a parameter value has changed -> adjust page if necessary
		/// </summary>
		private void _frame_ParameterChanged(object sender, ParameterChangedEventArgs e)
		{
			// The guards drop events raised during Save, events before the object dictionary is
			// loaded, and events for parameters with no I/O channel.
			if (_bInSave)
				return;
			if (_SlaveParameter == null || _SlaveParameter.OD == null)
				return;
			if (e == null || e.Parameter == null)
				return;
			if (e.Parameter.ChannelType == ChannelType.None)
				return;
			ISimpleObject soMapped = null;
            uint uiIndex;
            int iSubIndex;
            // Standard- oder Sicherheitseditor?
		    if (e.ConnectorId == _nConnectorID)
		    {
                // A parameter of this editor's own connector is decoded with false, and its index
                // and subindex name the OD object directly.
                ParameterHelper.DecodeObjectRelatedParamId(e.Parameter.Id, false, out uiIndex, out iSubIndex);
		        soMapped = _SlaveParameter.OD.GetObject(uiIndex, iSubIndex) as ISimpleObject;
		    }
		    else
		    {
                // A parameter of the safety editor's connector decodes, with true, to a mapping
                // entry. Reading that entry from the OD yields the object it maps.
                if (SafetyEditor != null && SafetyEditor.ConnectorId == e.ConnectorId)
                {
                    ParameterHelper.DecodeObjectRelatedParamId(e.Parameter.Id, true, out uiIndex, out iSubIndex);
                    PDOMappingEntry peMap = new PDOMappingEntry();
                    ISimpleObject so = _SlaveParameter.OD.GetObject(uiIndex, iSubIndex) as ISimpleObject;
                    if (so != null)
                    {
                        peMap.ReadFromOD(_SlaveParameter.OD, so);
                        soMapped = peMap.MappedObj;
                    }
                }
                else
		            return;
            }

	        // The parameter's channel description is copied onto the mapped OD object, which keeps
	        // the object dictionary in step with edits made in the frame.
	        if (soMapped != null)
                soMapped.IoChannelDescription = ParameterHelper.ReadChannelDescription(e.Parameter as IParameter8);
		}

		public IEditorPage Select(long lPosition, int nOffset, int nLength)
		{
			// An offset of -1 means no selection.
			if (nOffset == -1)
				return null;
			// The first page whose TrySelection accepts the position wins. The offset is narrowed
			// to short for that call.
			foreach (IEditorPage page in Pages)
			{
				EditorPageBase bPage = page as EditorPageBase;
				if (bPage != null && bPage.TrySelection(lPosition, (short)nOffset, nLength))
					return page;
			}
			return null;
		}

		public int ComparePositions(long nPosition1, int nOffset1, long nPosition2, int nOffset2)
		{
			// Every pair of positions compares as equal.
			return 0;
		}

		#endregion
	}
}
