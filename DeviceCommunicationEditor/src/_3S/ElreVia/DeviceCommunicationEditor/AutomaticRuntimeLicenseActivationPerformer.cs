/*
 * Activates ticket licenses on a license container of an online device by passing files between
 * the device runtime and a license server. ActivateLicense checks its inputs and picks the first
 * dongle that GetDongleInformation returns. It then narrows the ticket's activatable licenses to
 * the requested names and passes their IDs, with that dongle's firm codes, to ActiveRegularTicket.
 * ActiveRegularTicket reads a context file from the device, has the server turn it into update
 * files, and applies each update file on the device. It then deletes every temporary file, even
 * when a step throws. GetDongleInformation also fills the dongle-to-firm-code map that the
 * activation step reads, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.LicenseManagement;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// Holds no state, so each ActivateLicense call builds its own communication managers and
    /// context.
    /// </summary>
    [TypeGuid("{7F313A53-17A3-4F7F-A62A-E1F756523F38}")]
    class AutomaticRuntimeLicenseActivationPerformer : ILicenseActivationPerformer
    {
        /// <summary>
        /// Throws when there is no dongle, no activatable ticket license, or no license matching
        /// licenseNames; a null or empty licenseNames requests every activatable license.
        /// </summary>
        public void ActivateLicense(PELTELOR.ElreVia.Core.Online.IOnlineDevice5 onlineDevice, string stTicket, string stUrl, params string[] licenseNames)
        {
            if (onlineDevice == null)
                throw new ArgumentException("onlineDevice");
            if (string.IsNullOrEmpty(stTicket))
                throw new ArgumentException("stTicket"); 
            // An empty or null URL falls back to the default license server rather than failing.
            if (string.IsNullOrEmpty(stUrl))
                stUrl = LicenseHelper.DefaultLicenseServer;


            RTSCommunicationManager rtsManager = new RTSCommunicationManager(onlineDevice);
            CmCommunicationManager cmManager = new CmCommunicationManager(stUrl);

            IDictionary<ILicenseContainer, HashSet<UInt32>> firmCodePerDongle;
            // This context reports SoftDongle, so the selector in GetDongleInformation accepts
            // every listed dongle; only the first non-patched one is then used.
            ILicenseContext ctx = new ScriptingLicensingContext(onlineDevice);
            ILicenseContainer dongle = GetDongleInformation(rtsManager, ctx, out firmCodePerDongle).FirstOrDefault();
            if(dongle != null)
            {
                // Keyed by license name, so when two activatable licenses share a name only the
                // last ID seen is kept.
                IDictionary<string, int> ticketLicenseIds = new LDictionary<string,int>();
                var ticketInfo = cmManager.GetTicketInformation(stTicket);
                var availableLicenses = ticketInfo.TicketLicenses.Where(p => p.CanBeActivated);
                if (!availableLicenses.Any())
                    throw new Exception("No open license found.");
                foreach (ITicketLicense license in availableLicenses)
                {
                    if (licenseNames == null || !licenseNames.Any())
                        ticketLicenseIds[license.Name] = license.TicketLicenseId;
                    else if (licenseNames.Any(s => s.Equals(license.Name, StringComparison.InvariantCultureIgnoreCase)))
                        ticketLicenseIds[license.Name] = license.TicketLicenseId;
                }
                if (!ticketLicenseIds.Any())
                    throw new Exception("No license found for activation.");
                // The lookup cannot miss, because GetDongleInformation gives every container it
                // returns a map entry, empty if the dongle has no licenses.
                ActiveRegularTicket(dongle.Handle, stTicket, ticketLicenseIds.Values, firmCodePerDongle[dongle], rtsManager, cmManager);
            }
            else
            {
                throw new Exception("No dongle found.");
            }
        }

        /// <summary>
        /// Any failure in reading, server conversion or activation propagates to the caller, but
        /// only after the finally block has removed the temporary files.
        /// </summary>
        internal static void ActiveRegularTicket(long nContainerHanlde, string stTicketId, IEnumerable<int> licenseIds, IEnumerable<UInt32> firmCodes, RTSCommunicationManager rtsCm, CmCommunicationManager cm)
        {
            string stContextFile = null;
            IList<string> updateFiles = null;

            try
            {
                bool bRebootNecessary;
                // An empty or null path ends the method quietly with nothing activated.
                stContextFile = rtsCm.CreateContextFile(nContainerHanlde, firmCodes, out bRebootNecessary);
                if (!string.IsNullOrEmpty(stContextFile))
                {
                    // The server receives the context as ASCII text, not as a file path.
                    string stContextText = AuthFile.ReadAllText(stContextFile, Encoding.ASCII);
                    // A null licenseIds switches to the server overload that takes no license IDs,
                    // with the firm codes copied into a HashSet.
                    if (licenseIds != null)
                        cm.CreateContextUpdateFile(stTicketId, firmCodes, licenseIds, stContextText, out updateFiles);
                    else
                        cm.CreateContextUpdateFile(stTicketId, new HashSet<UInt32>(firmCodes), stContextText, out updateFiles);

                    if(updateFiles != null)
                    {
                        foreach(string stUpdateFilePath in updateFiles)
                            rtsCm.ActivateUpdatedContextFile(stUpdateFilePath, nContainerHanlde, out bRebootNecessary);
                    }
                }
                
            }
            finally
            {
                // Cleanup errors are swallowed so that a failed delete cannot replace an exception
                // already thrown by the activation steps.
                try
                {
                    if (updateFiles != null)
                    {
                        foreach (string file in updateFiles)
                        {
                            if (AuthFile.Exists(file))
                                AuthFile.Delete(file);
                        }
                    }
                    if (!string.IsNullOrEmpty(stContextFile) && AuthFile.Exists(stContextFile))
                        AuthFile.Delete(stContextFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same sequence as the overload above, except that a failed activation of one update file
        /// is ignored, the loop goes on to the next, and a backup of each update file is requested
        /// from container either way.
        /// </summary>
        internal static void ActiveRegularTicket(long nContainerHanlde, string stTicketId, IEnumerable<int> licenseIds, IEnumerable<UInt32> firmCodes, RTSCommunicationManager rtsCm, CmCommunicationManager cm, PELTELOR.ElreVia.Core.Online.IOnlineDevice device, ILicenseContainer container)
        {
            string stContextFile = null;
            IList<string> updateFiles = null;

            try
            {
                bool bRebootNecessary;
                stContextFile = rtsCm.CreateContextFile(nContainerHanlde, firmCodes, out bRebootNecessary);
                if (!string.IsNullOrEmpty(stContextFile))
                {
                    string stContextText = AuthFile.ReadAllText(stContextFile, Encoding.ASCII);
                    if(licenseIds != null)
                        cm.CreateContextUpdateFile(stTicketId, firmCodes, licenseIds, stContextText, out updateFiles);
                    else
                        cm.CreateContextUpdateFile(stTicketId, new HashSet<UInt32>(firmCodes), stContextText, out updateFiles);

                    if (updateFiles != null)
                    {
                        foreach (string stUpdateFilePath in updateFiles)
                        {
                            try
                            {
                                rtsCm.ActivateUpdatedContextFile(stUpdateFilePath, nContainerHanlde, out bRebootNecessary);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                // Runs whether or not the activation succeeded, and before the
                                // outer finally deletes the update file.
                                if (container != null)
                                    container.CreateLicenseBackup(stUpdateFilePath, stTicketId, device);
                            }
                        }
                    }
                }

            }
            finally
            {
                try
                {
                    if (updateFiles != null)
                    {
                        foreach (string file in updateFiles)
                        {
                            if (AuthFile.Exists(file))
                                AuthFile.Delete(file);
                        }
                    }
                    if (!string.IsNullOrEmpty(stContextFile) && AuthFile.Exists(stContextFile))
                        AuthFile.Delete(stContextFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the non-patched containers accepted by the context's selector, plus a map from
        /// each examined container to the set of firm codes read from its licenses.
        /// </summary>
        internal static IList<ILicenseContainer> GetDongleInformation(RTSCommunicationManager rtsCommunicationManager, ILicenseContext context, out IDictionary<ILicenseContainer, HashSet<uint>> dongleToFirmCodes)
        {
            bool bError;
            bool bOk;
            IList<DongleItem> allAvailableDongles = rtsCommunicationManager.ReadListOfDongles(out bOk);
            IList<ILicenseContainer> result = new LList<ILicenseContainer>();
            dongleToFirmCodes = new LDictionary<ILicenseContainer, HashSet<uint>>();
            Func<DongleItem, bool> containerSelectorExpression = null;

            if (context != null)
            {
                // HardDongle keeps hard dongles, SoftDongle keeps all of them, and any other value
                // keeps those that are not hard dongles; a null context also keeps all.
                switch (context.Container)
                {
                    case LicenseContainer.HardDongle:
                        containerSelectorExpression = container => container.IsHardDongle(out bError);
                        break;
                    case LicenseContainer.SoftDongle:
                        containerSelectorExpression = container => true;
                        break;
                    default:
                        containerSelectorExpression = container => !container.IsHardDongle(out bError);
                        break;
                }
            }
            else
            {
                containerSelectorExpression = container => true;
            }

            // If the dongle list could not be read or is empty, the method returns an empty list
            // and an empty map.
            if (bOk && allAvailableDongles != null && allAvailableDongles.Any())
            {
                foreach (DongleItem di in allAvailableDongles.Where(containerSelectorExpression))
                {
                    // Each container is a new object and serves as the map key, so callers must
                    // look up the map with the same instance taken from the result.
                    ILicenseContainer container = new DeviceLicenseContainer(di, context.OnlineDevice as PELTELOR.ElreVia.Core.Online.IOnlineDevice5);
                    bool bPatched = false;
                    IList<LicenseItem> lics = rtsCommunicationManager.ReadLicenses(container.Handle, out bOk);
                    if (lics != null && lics.Count > 0)
                    {
                        foreach (LicenseItem lic in lics)
                        {
                            // A patch-protection license under this firm code marks the dongle as
                            // patched. The loop stops there, so firm codes listed after it are not
                            // collected, and the dongle is left out of the result.
                            if (lic.ProductCode == LicenseHelper.PATCHPROTECTION_PRODUCTCODE && lic.FirmCode == LicenseHelper.FIRMCODE_3S_SOFTLICENSE)
                            {
                                bPatched = true;
                                break;
                            }
                            // The HashSet drops repeated firm codes, so several licenses sharing
                            // one firm code add it only once.
                            HashSet<uint> firmCodes;
                            if (dongleToFirmCodes.TryGetValue(container, out firmCodes))
                            {
                                firmCodes.Add(lic.FirmCode);
                            }
                            else
                            {
                                firmCodes = new HashSet<uint>();
                                firmCodes.Add(lic.FirmCode);
                                dongleToFirmCodes[container] = firmCodes;
                            }
                        }
                    }
                    else
                    {
                        // A dongle without licenses still gets an empty set, so later lookups by
                        // container do not fail.
                        dongleToFirmCodes[container] = new HashSet<uint>();
                    }

                    if (!bPatched)
                        result.Add(container);
                }
            }

            return result;
        }

        #region -- LicensingContext

        /// <summary>
        /// Fixed licensing context for script-driven activation that targets the runtime and
        /// accepts any container type; the device it wraps must not be null.
        /// </summary>
        class ScriptingLicensingContext : ILicenseContext
        {
            public ScriptingLicensingContext(IOnlineDevice5 device)
            {
                if (device == null)
                    throw new ArgumentNullException("device");
                OnlineDevice = device; 
            }

            public LicenseContainer Container
            {
                get { return LicenseContainer.SoftDongle; }
            }

            public PELTELOR.ElreVia.Core.Online.IOnlineDevice OnlineDevice
            {
                get;
                private set;
            }

            public LicenseTarget Target
            {
                get { return LicenseTarget.Runtime; }
            }
        }

        #endregion
    }
}
