/*
 * Opens a subsystem handle to the local CodeMeter service or to one at a given IPv4 address. The
 * handle is used to enumerate connected dongles, list licenses across all entries, and list known
 * remote servers. Dongle enumeration reopens each box through CodeMeterDongle to read its ID, and
 * license listing opens a short-lived handle per entry to read its data. Dispose or the finalizer
 * releases the subsystem handle.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Represents an access to the CodeMeter SubSystem
    /// </summary>
    public class CodeMeterSubSystem : IDisposable
    {
        /// <summary>
        /// Each class has its own API instance, so the last error read here comes from this class's
        /// calls.
        /// </summary>
        private static global::CodeMeter.Api s_api = new global::CodeMeter.Api();

        private global::CodeMeter.HCMSysEntry _handle;

        /// <summary>
        /// Initialize a new SubSystem to the local CodeMeter instance
        /// </summary>
        public CodeMeterSubSystem()
            : this(false)
        {
        }

        /// <summary>
        /// Initialize a new SubSystem to the local CodeMeter instance
        /// </summary>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public CodeMeterSubSystem(bool bForce)
        {
            global::CodeMeter.CmAccess cmAccess = new global::CodeMeter.CmAccess();
            // CM_ACCESS_SUBSYSTEM opens the service itself rather than a particular license entry.
            cmAccess.Ctrl = global::CodeMeter.CmAccess.Option.CM_ACCESS_SUBSYSTEM;

            _handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LOCAL, cmAccess);
            if (_handle == null)
            {
                if (bForce)
                {
                    // The force flag is added only for the retry after a plain access failed.
                    cmAccess.Ctrl = cmAccess.Ctrl | global::CodeMeter.CmAccess.Option.CM_ACCESS_FORCE;
                    _handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LOCAL, cmAccess);
                }
            }
            if (_handle == null)
            {
                throw new CodeMeterException(s_api);
            }
        }

        /// <summary>
        /// Initialize a new SubSystem which access the CodeMeter instance at the supplied ip-address
        /// </summary>
        /// <param name="ipAddress">IP Address of the CodeMeter service</param>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public CodeMeterSubSystem(IPAddress ipAddress, bool bForce)
        {
            global::CodeMeter.CmAccess cmAccess = new global::CodeMeter.CmAccess();
            cmAccess.Ctrl = global::CodeMeter.CmAccess.Option.CM_ACCESS_SUBSYSTEM;
            // The given address goes into IPv4Address and CM_ACCESS_LAN is used, so only the
            // service at that address is contacted.
            cmAccess.IPv4Address = ipAddress;

            _handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LAN, cmAccess);
            if (_handle == null)
            {
                if (bForce)
                {
                    cmAccess.Ctrl = cmAccess.Ctrl | global::CodeMeter.CmAccess.Option.CM_ACCESS_FORCE;
                    _handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LAN, cmAccess);
                }
            }
            if (_handle == null)
            {
                throw new CodeMeterException(s_api);
            }
        }

        /// <summary>
        /// Release the subsystem handle
        /// </summary>
        public void Dispose()
        {
            // The null check stops Dispose and the finalizer from releasing the handle twice.
            if (_handle != null)
            {
                s_api.CmRelease(_handle);
                _handle = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the subsystem handle
        /// </summary>
        ~CodeMeterSubSystem()
        {
            if (_handle != null)
            {
                s_api.CmRelease(_handle);
                _handle = null;
            }
        }

        /// <summary>
        /// Gets all connected Codemeter dongles
        /// </summary>
        /// <returns>Array with CodeMeter dongles (note: may be empty)</returns>
        public CodeMeterDongleInfo[] GetConnectedDongles()
        {
            global::CodeMeter.CmBoxInfo[] aBoxInfos = s_api.CmGetBoxes(_handle, global::CodeMeter.CmGetBoxesOption.CM_GB_ALLPORTS);
            // An empty result with CMERROR_NO_DEVICE just means no dongle is attached and yields
            // an empty array; an empty result with any other error throws.
            if (aBoxInfos.Length == 0 && s_api.CmGetLastErrorCode() != global::CodeMeter.ErrorCodes.CMERROR_NO_DEVICE)
            {
                throw new CodeMeterException(s_api);
            }

            List<CodeMeterDongleInfo> infos = new List<CodeMeterDongleInfo>();
            foreach (var boxInfo in aBoxInfos)
            {
                // Each box is opened with force only to read its ID and box info, then disposed at
                // once; if any box fails to open, the exception aborts the whole enumeration.
                using (var dongle = CodeMeterDongle.CreateByBoxInfo(boxInfo, true))
                {
                    infos.Add(dongle.Info);
                }
            }
            return infos.ToArray();
        }

        /// <summary>
        /// Gets all Codemeter licenses provided by this subsystem
        /// </summary>
        /// <param name="firmCodes">If non-null only licenses with one of the given firmcodes will be returned</param>
        /// <returns>Array of licenses (note: may be empty)</returns>
        public CodeMeterLicenseInfo[] GetLicenses(uint[] firmCodes)
        {
            List<CodeMeterLicenseInfo> licenses = new List<CodeMeterLicenseInfo>();

            // CM_GBC_ALLENTRIES with null box info covers every entry the subsystem knows about,
            // across all boxes.
            global::CodeMeter.CmBoxEntry[] boxContent = s_api.CmGetBoxContents(_handle, global::CodeMeter.CmGetBoxContentsOption.CM_GBC_ALLENTRIES, 0, null);
            if (boxContent != null)
            {
                foreach (var entry in boxContent)
                {
                    // Entries with product code 0 are never reported.
                    if (entry.ProductCode == 0)
                        continue;

                    // A null firmCodes means no filter; otherwise the entry's firm code must be in
                    // the array.
                    if (firmCodes == null || Array.IndexOf(firmCodes, entry.FirmCode) >= 0)
                    {
                        bool bValid = true;
                        global::CodeMeter.CmAccess cmAccess = new global::CodeMeter.CmAccess();
                        cmAccess.Ctrl = global::CodeMeter.CmAccess.Option.CM_ACCESS_STATIONSHARE;
                        cmAccess.FirmCode = entry.FirmCode;
                        cmAccess.ProductCode = entry.ProductCode;

                        // No box info is set, so the access matches by firm code and product code
                        // only, over CM_ACCESS_LAN.
                        global::CodeMeter.HCMSysEntry handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LAN, cmAccess);
                        // A failed plain access marks the license invalid, then retries with force
                        // so its entry data can still be read.
                        if (handle == null)
                        {
                            bValid = false;
                            cmAccess.Ctrl = global::CodeMeter.CmAccess.Option.CM_ACCESS_STATIONSHARE | global::CodeMeter.CmAccess.Option.CM_ACCESS_FORCE;
                            handle = s_api.CmAccess(global::CodeMeter.CmAccessOption.CM_ACCESS_LAN, cmAccess);
                        }

                        if (handle != null)
                        {
                            global::CodeMeter.CmEntryData[] entryData = (global::CodeMeter.CmEntryData[])s_api.CmGetInfo(handle, global::CodeMeter.CmGetInfoOption.CM_GEI_ENTRYDATA);
                            // Entries whose data comes back null are left out of the result.
                            if (entryData != null)
                            {
                                CodeMeterLicenseInfo license = new CodeMeterLicenseInfo(entry, entryData, bValid);
                                licenses.Add(license);
                            }
                            // The per-entry handle is released before the next entry and is
                            // separate from the subsystem handle.
                            s_api.CmRelease(handle);
                        }
                    }
                }
            }
            return licenses.ToArray();
        }

        /// <summary>
        /// Gets the IP addresses of the known remote CodeMeter servers
        /// </summary>
        public static string[] GetIpAddressesOfRemoteServers()
        {
            // Returns the API's array of remote servers from the search list, in IP address form.
            return s_api.CmGetServers(global::CodeMeter.CmGetServersOption.CM_GS_IPADDR | global::CodeMeter.CmGetServersOption.CM_GS_SEARCHLIST);
        }
    }
}
