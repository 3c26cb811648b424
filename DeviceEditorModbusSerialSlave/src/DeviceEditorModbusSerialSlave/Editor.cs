/*
 * Plugs the Modbus serial slave editor into the device editor. The factory claims connectors of
 * module type 94 and creates a ModbusSerialSlaveEditor, which shows a single configuration page
 * and forwards reload and save to it. Exceptions from the page are caught and shown as an
 * information message rather than passed to the caller.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.EditorPages;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave
{
    // ###################################################
    // # Setup Project
    // ###################################################
    [TypeGuid("{78664D24-9754-47a9-A24F-55186D84912B}")]
    public class ModbusSerialSlaveEditorFactory : IConnectorEditorFactory
    {
        public static readonly Int32 MODULE_TYPE = 94;

        #region IModbusSerialSlaveEditorFactory Members

        /// <summary>
        /// Returns 100 for connectors of module type 94 and -1 for every other connector, so this
        /// factory is offered only for those connectors.
        /// </summary>
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == MODULE_TYPE)
                return 100;
            return -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            if (connector.ModuleType == MODULE_TYPE)
                return new ModbusSerialSlaveEditor();
            return null;
        }

        #endregion
    }

    // ###################################################
    // # Setup Dialog
    // ###################################################

    public class ModbusSerialSlaveEditor : AbstractDeviceEditor
    {
        ConfigPage _configPage = new ConfigPage();
        Boolean _bInit = false;

        #region IConnectorEditor Members

        public override Boolean HideGenericEditor
        {
            get { return true; }
        }

        public override IEditorPage[] Pages
        {
            get { return new IEditorPage[] { _configPage }; }
        }


        public override void Reload()
        {
            try
            {
                // The page registers this editor only on the first Reload, and later calls just
                // refresh it; the page unregisters the editor when it is disposed.
                if (!_bInit)
                {
                    _configPage.register(this);
                    _configPage.Disposed += delegate(object e, EventArgs o)
                    {
                        _configPage.unregister(this);
                    };
                    _bInit = true;
                }

                _configPage.Reload();
            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Information(ex.ToString(), "Exception");
            }
        }

        public override void Save(bool bCommit)
        {
            // A Save without commit does nothing; only committing saves write the page's values
            // back.
            if (bCommit)
            {
                try
                {
                    _configPage.Save(bCommit);
                }
                catch (Exception ex)
                {
                    APEnvironment.MessageService.Information(ex.ToString(), "Exception");
                }
            }
        }

        /// <summary>
        /// Empty: this editor does not react to ParameterChanged events raised by its frame.
        /// </summary>
        protected override void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
        }
        #endregion
    }
}
