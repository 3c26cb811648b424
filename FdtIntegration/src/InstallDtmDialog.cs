/*
 * Offers the device types of the catalogue's DTMs for installation and adds the checked ones to
 * the device repository. Initialize fills the list and, in step with it, a list of entries, one
 * per device type. OnOk maps each checked row back to its DTM and device-type index and offers it
 * to every description factory that does not reject its protocols. It keeps every identification
 * that a factory returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.DTMCatalogData;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.FdtCommunicationManager;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// The DTM catalogue's install dialog: lists the device types of the catalogue's DTMs; OK adds each
    /// checked one to the device repository through the device-description factories whose protocols
    /// it supports (as the catalogue update does), with temporary description files when asked to.
    /// </summary>
    internal class InstallDtmDialog : Form
    {
        CheckedListBox _deviceTypes = new CheckedListBox { Left = 12, Top = 12, Width = 400, Height = 240, CheckOnClick = true };
        /// <summary>
        /// Entry n belongs to list row n and holds the DTM and the index of its device type; the
        /// two lists are filled together and must stay in step.
        /// </summary>
        List<Tuple<DTMInfo, int>> _entries = new List<Tuple<DTMInfo, int>>();
        bool _bCreateTempDevdescFiles;

        internal InstallDtmDialog()
        {
            Text = "Install DTMs";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(424, 300);
            Button ok = new Button { Left = 256, Top = 264, Text = "OK" };
            Button cancel = new Button { Left = 338, Top = 264, Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            Controls.AddRange(new Control[] { _deviceTypes, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        internal void Initialize(IDTMCatalog catalog, bool bCreateTempDevdescFiles)
        {
            _bCreateTempDevdescFiles = bCreateTempDevdescFiles;
            // A null query result counts as an empty catalogue.
            foreach (DTMInfo info in catalog.DTMInfoQuery(null, null) ?? new DTMInfo[0])
            {
                // A DTM with three device types gives three rows, whose entries hold the indexes
                // 0, 1 and 2.
                for (int i = 0; i < info.DeviceTypes.Length; i++)
                {
                    _entries.Add(Tuple.Create(info, i));
                    _deviceTypes.Items.Add(info.DeviceTypes[i].Name + " (" + info.ProgID + ")");
                }
            }
        }

        /// <summary>The identifications that the checked device types were installed under.</summary>
        internal IDeviceIdentification[] InstalledDevices { get; private set; } = new IDeviceIdentification[0];

        void OnOk(object sender, EventArgs e)
        {
            List<IDeviceIdentification> installed = new List<IDeviceIdentification>();
            // When temporary files are asked for, the factories get the temp folder; otherwise
            // they get a null path.
            string stPath = _bCreateTempDevdescFiles ? Path.GetTempPath() : null;
            foreach (int nIndex in _deviceTypes.CheckedIndices)
            {
                DTMInfo info = _entries[nIndex].Item1;
                int nDeviceType = _entries[nIndex].Item2;
                // A device type goes to every factory whose protocol check does not return
                // NotSupported, so one type can be added several times and yield several
                // identifications.
                foreach (IFdtCreateDevDescFactory3 factory in FdtHelper.DevDescFactories.Values)
                {
                    if (factory.CheckRequiredProtocols(info.DeviceTypes[nDeviceType].RequiredProtocols) == FdtProtocolSupport.NotSupported)
                        continue;
                    IDeviceIdentification identification = factory.AddDtmToDeviceRepository(info, nDeviceType, stPath);
                    // A null identification is left out.
                    if (identification != null)
                        installed.Add(identification);
                }
            }
            // With nothing checked, InstalledDevices is an empty array and the dialog still closes
            // with OK.
            InstalledDevices = installed.ToArray();
            DialogResult = DialogResult.OK;
        }
    }
}
