/*
 * The default factory answers the scan dialog's questions with fixed values (false, null or
 * empty). There are two exceptions: identify clicks report true, and device types are built from
 * the vendor and product IDs. The AS-i factory inherits those answers and returns itself as the
 * scanner when the root device is, or holds, an AS-i master. It runs the scan through
 * ScanASiCommandHelper and turns exceptions into error messages instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceScan;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    /// <summary>
    /// No state is kept, so every answer depends only on the method called and, for GetDeviceType,
    /// on the two IDs.
    /// </summary>
    class DefaultDeviceScannerFactory : IDeviceScannerFactory
    {
        #region IDeviceScannerFactory Members

        /// <summary>
        /// bMatch and the return value are always the same; the base factory always gives false.
        /// </summary>
        public bool Enabled(int iType, out bool bMatch)
        {
            bMatch = GetMatch(iType);
            return bMatch;
        }

        /// <summary>
        /// Every device type gives false, so Enabled reports no match for any type.
        /// </summary>
        public bool GetMatch(int iType)
        {
            return false;
        }

        public bool IdentifyButtonAvailable(int iDeviceType)
        {
            return false;
        }

        public bool NominateButtonAvailable(int iDeviceType)
        {
            return false;
        }

        public bool NominateButtonClicked(List<DeviceScanAdditionalParameters> paramlist, PELTELOR.ElreVia.DeviceObject.IDeviceDescription devdesc)
        {
            return false;
        }

        /// <summary>
        /// The lists and the description are not used, and the click is reported as handled by
        /// returning true.
        /// </summary>
        public bool IdentifyButtonClicked(List<DeviceScanAdditionalParameters> paramlist, PELTELOR.ElreVia.DeviceObject.IDeviceDescription devdesc)
        {
            return true;
        }

        public void UploadButtonClicked(List<DeviceScanAdditionalParameters> paramlist, PELTELOR.ElreVia.DeviceObject.IDeviceDescription devdesc)
        {
        }

        public bool UploadDeviceDescriptionAvailable(int iDeviceType)
        {
            return false;
        }

        public IDeviceDescriptionConverterFactory GetConverter()
        {
            return null;
        }

        public List<DeviceScanAdditionalParameters> GetAdditionalParameters(int iType)
        {
            return null;
        }

        public List<Control> GetAdditionalControls(int iDeviceType)
        {
            return null;
        }

        public bool FilterData(List<DeviceScanAdditionalParameters> paramlist)
        {
            return false;
        }

        public bool CheckInput(DeviceScanAdditionalParameters param, string stData)
        {
            return false;
        }

        public bool SaveData(List<DeviceScanAdditionalParameters> paramslist, IDeviceObject device, IDeviceObject rootdevice)
        {
            return false;
        }

        /// <summary>
        /// Returns an empty string and leaves bUseDefaultConverter as the caller passed it.
        /// </summary>
        public string ConvertStringFromParameter(int iDeviceType, long lParameterID, IServiceTagReader str, ref bool bUseDefaultConverter)
        {
            string rc = string.Empty;
            return rc;
        }

        /// <summary>
        /// Returns no data and leaves bUseDefaultConverter as the caller passed it.
        /// </summary>
        public byte[] ConvertParameterToData(int iDeviceType, DeviceScanAdditionalParameters param, ref bool bUseDefaultConverter)
        {
            byte[] rc = null;
            return rc;
        }

        /// <summary>
        /// Device type, revision and the parameter list play no part. IDs longer than four hex
        /// digits, or negative ones, are not cut: 0x12345 gives "0x12345", and -1 gives
        /// "0xffffffff".
        /// </summary>
        public string GetDeviceType(int iDeviceType, int iVendorID, int iProductID, int iRevision, List<DeviceScanAdditionalParameters> paramlist)
        {
            string rc = string.Empty;
            // Example: vendor 0x1A and product 0x2 give "0x001a_0x0002". Hex is lower case and
            // padded to at least 4 digits.
            rc = "0x" + iVendorID.ToString("x").PadLeft(04, '0') + "_"
                + "0x" + iProductID.ToString("x").PadLeft(04, '0');
            return rc;
        }

        public void DeviceSelectChanged(List<DeviceScanAdditionalParameters> paramlist)
        {
        }

        #endregion
    }


    /// <summary>
    /// One object serves as both factory and scanner, because CreateDeviceScanner returns this
    /// instance rather than a new one.
    /// </summary>
    [TypeGuid("{83E69C88-FCEE-468a-A230-B25C227A08E0}")]
    class ASiDeviceScannerFactory : DefaultDeviceScannerFactory, ICustomDeviceScannerFactory, ICustomDeviceScanner
    {
        #region ICustomDeviceScannerFactory Members

        /// <summary>
        /// Scanning is offered when the root is itself a master, or when it has a connector that is
        /// a master in the device role; otherwise null.
        /// </summary>
        ICustomDeviceScanner ICustomDeviceScannerFactory.CreateDeviceScanner(IDeviceObject rootdevice)
        {
            // A master root is accepted at once, without looking at its connectors.
            if (rootdevice.DeviceIdentification.Type == ASiModuleType.MASTER)
            {
                return this;
            }

            // Prüfen, ob der root auch einen Master enthält.
            foreach (IConnector con in rootdevice.Connectors)
            {
                // The first connector whose module type is master and whose role is Parent is
                // enough, and the remaining connectors are not checked.
                if (con.ModuleType == ASiModuleType.MASTER && con.ConnectorRole == ConnectorRole.Parent)
                {
                    return this;
                }
            }
            // Null tells the caller that this factory offers no scanner for this root.
            return null;
        }

        #endregion

        #region ICustomDeviceScanner Members

        public void ScanDevice(IDeviceObject rootDevice)
        {
            try
            {
                // Connection errors get their own message. Every other exception is reported as
                // unexpected instead of being passed on.
                ScanASiCommandHelper.ScanDevice(rootDevice);
            }
            catch (OnlineManagerException e)
            {
                // The exception's own message is placed into the connection-error text.
                SystemInstances.MessageService.Error(string.Format(Strings.ErrorDeviceConnection,
                    e.Message), "Scan.ErrorConnect");
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(string.Format(Strings.UnexpectedError,
                    e.Message), "Exception");
            }
        }

        #endregion

    }
}
