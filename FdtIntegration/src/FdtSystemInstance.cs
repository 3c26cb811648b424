/*
 * Wraps an inner IFdtIntegration7 object, forwarding each interface call to it and re-raising its
 * six events with this instance as sender. The constructor hooks the app domain's assembly resolve
 * and load events. The resolve handler can load the assembly whose full name equals
 * RUNTIME_FRAME_3_1_10_5414 from a versioned subfolder of FdtAssemblyDirectory. Whenever that
 * assembly is loaded, the load handler copies the other files from the subfolder next to it. The
 * static _bNeedCopyingOfMMs flag tells OnAllSystemInstancesAvailable whether it still has to do
 * that copy before it builds the inner object. Until the inner object exists, every forwarding
 * member returns a fixed fallback or does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Project;
using PELTELOR.ElreVia.DeviceObject;
using System.IO;
using System.Diagnostics;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.NotificationManager;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Implements the FDT integration.
    /// </summary>
	[TypeGuid("{F62D07D8-F938-4b83-B63A-C268291B40C9}")]
	[SystemInterface("PELTELOR.ElreVia.FdtIntegration.IFdtIntegration")]
    public class FdtSystemInstance : IFdtIntegration7, IFdtIntegration6, IFdtIntegration5, IFdtIntegration4, IFdtIntegration3, IFdtIntegration2, IFdtIntegration, ISystemInstanceRequiresInitialization
    {
        /// <summary>
        /// Kept upper-case because it is compared with upper-cased file names and stripped from an
        /// upper-cased location; it is also the one file excluded from the copy.
        /// </summary>
        private readonly string RUNTIME_FRAME_DLL = "RUNTIMEFRAME.DLL";
        /// <summary>
        /// Compared with the upper-cased full name of an assembly, so it must stay entirely
        /// upper-case to ever match.
        /// </summary>
        private readonly string RUNTIME_FRAME_3_1_10_5414 = "RUNTIMEFRAME, VERSION=3.1.10.5414, CULTURE=NEUTRAL, PUBLICKEYTOKEN=FFA0F8A804DA1931";
        /// <summary>
        /// Concatenated directly onto FdtAssemblyDirectory, so the leading and trailing backslashes
        /// supply the path separators.
        /// </summary>
        private readonly string ASSEMBLIES_3_1_10_5414 = @"\3.1.10.5414\";
        /// <summary>
        /// Static, so it is shared by every instance; only the load handler clears it, after
        /// CopyMMFiles returns.
        /// </summary>
        private static bool _bNeedCopyingOfMMs = true;

        /// <summary>
        /// Resolves in order: the OEM customization value when an engine exists and the value is
        /// non-null, else the component root folder plus \FDT, else an empty string; for example a
        /// root folder of C:\App gives C:\App\FDT.
        /// </summary>
        internal static string FdtDirectory
        {
            get
            {
                string stResult = null;
                if (APEnvironment.Engine != null)
                {
                    stResult = APEnvironment.Engine.OEMCustomization.GetStringValue("FDT", "FdtDirectory");
                    // Only null falls through, so an empty customization value is returned as is.
                    if (stResult != null)
                    {
                        return stResult;
                    }
                }

                stResult = ComponentManager.Singleton.RootFolder;
                if (stResult != null)
                {
                    return stResult + @"\FDT";
                }

                System.Diagnostics.Debug.WriteLine("Error finding FdtDirectory!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike FdtDirectory this ignores the OEM setting; with no root folder it returns empty,
        /// which turns the paths built from it into relative ones.
        /// </summary>
        internal static string FdtAssemblyDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(ComponentManager.Singleton.RootFolder) == false)
                {
                    return ComponentManager.Singleton.RootFolder + @"\FDT\Assemblies";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The handlers are attached in the constructor so they are in place before the inner
        /// object is built and loads anything; they are never detached.
        /// </summary>
        public FdtSystemInstance()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
        }

        public void OnAllSystemInstancesAvailable()
        {
            try
            {
                // While the flag is still set, the load handler has not handled the assembly, so
                // loaded assemblies are searched and the first exact match is copied for.
                if (_bNeedCopyingOfMMs == true)
                {
                    Assembly[] aoAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    foreach (Assembly assItm in aoAssemblies)
                    {
                        if (assItm.FullName.ToUpperInvariant() == RUNTIME_FRAME_3_1_10_5414)
                        {
                            CopyMMFiles(assItm.Location);
                            break;
                        }
                    }
                }
                // The inner object is created only here; if construction throws, the field stays
                // null and every forwarding member takes its fallback path.
                _fdtIntegration = new FdtIntegration();

                // Each inner event is routed to a private relay that re-raises it from this
                // instance.
                _fdtIntegration.DtmEditorClosed += new DtmEditorClosedEventHandler(OnInternalDtmEditorClosed);
                _fdtIntegration.DtmFoundDuringCatalogUpdate += new DtmFoundDuringCatalogUpdateEventHandler(OnInternalDtmFoundDuringCatalogUpdate);
                _fdtIntegration.DtmParamChanged += new DtmParamChangedEventHandler(OnInternalDtmParamChanged);
                _fdtIntegration.DtmParameterTransferFinished += new DtmParameterTransferEventHandler(OnInternalDtmParameterTransferFinished);
                _fdtIntegration.DtmStateChanged += new DtmStateChangedEventHandler(OnInternalDtmStateChanged);
                _fdtIntegration.InstalledDtmsChanged += new InstalledDtmsChangedEventHandler(OnInternalInstalledDtmsChanged);
            }
            catch (Exception e)
            {
                // Failures are only written to debug output, so startup continues without the FDT
                // layer.
                Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Strips \RUNTIMEFRAME.DLL from the upper-cased location to get the target folder, then
        /// copies every file from the versioned folder except that DLL and names starting with an
        /// underscore, never overwriting; e.g. C:\x\RuntimeFrame.dll yields the target C:\X.
        /// </summary>
        private void CopyMMFiles(string stLocation)
        {
            if (string.IsNullOrEmpty(stLocation) == false)
            {
                // The whole path is upper-cased before the replace so the match is
                // case-insensitive; the resulting folder string stays upper-case, which Windows
                // paths tolerate.
                stLocation = stLocation.ToUpperInvariant().Replace(@"\" + RUNTIME_FRAME_DLL, "");
                try
                {
                    string stPath = FdtAssemblyDirectory + ASSEMBLIES_3_1_10_5414;
                    // GetFiles returns full paths that begin with the directory passed in, so
                    // removing stPath below leaves the bare name, e.g. <dir>\a.dll becomes a.dll.
                    string[] aoFiles = Directory.GetFiles(FdtAssemblyDirectory + ASSEMBLIES_3_1_10_5414);

                    if (aoFiles != null)
                    {
                        string stFileName;
                        string stDestination;
                        foreach (string stFile in aoFiles)
                        {
                            stFileName = stFile.Replace(stPath, "");
                            // Skips the runtime frame DLL itself, which stays where it was loaded
                            // from, and any file whose name begins with an underscore.
                            if ((stFileName.ToUpperInvariant() != RUNTIME_FRAME_DLL) &&
                                stFileName.StartsWith("_") == false)
                            {
                                stDestination = Path.Combine(stLocation, stFileName);
                                // Existing files are left untouched, so a second call from the
                                // load handler or from startup copies nothing again.
                                if (File.Exists(stDestination) == false)
                                {
                                    File.Copy(stFile, stDestination);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // One failing file aborts the rest of the loop; the error is only logged.
                    Debug.WriteLine("FDT_INIT_FAILED: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Runs for every assembly loaded into the domain; only an exact full-name match triggers
        /// the copy.
        /// </summary>
        private void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            if (args.LoadedAssembly.FullName.ToUpperInvariant() == RUNTIME_FRAME_3_1_10_5414)
            {
                try
                {
                    CopyMMFiles(args.LoadedAssembly.Location);

                    // CopyMMFiles logs its own file errors instead of throwing, so the flag is
                    // cleared even when copying failed, and the startup search is then skipped.
                    _bNeedCopyingOfMMs = false;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("FDT_INIT_FAILED: " + e.Message);
                }
            }

        }
        /// <summary>
        /// Runs only when normal probing fails. It ignores .resources requests, applies a
        /// case-sensitive substring filter, and then requires the exact upper-cased full name; any
        /// other request gets null so the default failure proceeds.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains(".resources") == false)
            {
                if (args.Name.Contains("Fdt") || args.Name.Contains("Clr") || args.Name.Contains("Runtime"))
                {
                    if (args.Name.ToUpperInvariant() == RUNTIME_FRAME_3_1_10_5414)
                    {
                        string stPath = FdtAssemblyDirectory + ASSEMBLIES_3_1_10_5414 + RUNTIME_FRAME_DLL;
                        try
                        {
                            // A LoadFrom failure is logged and falls through to return null.
                            return Assembly.LoadFrom(stPath);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine("FDT_INIT_FAILED: " + e.Message + " (" + stPath + ")");
                        }
                    }
                }
            }
            return null;
        }
        #region Events
        /// <summary>
        /// Each relay re-raises the inner event with this instance as sender; with no subscribers
        /// it does nothing.
        /// </summary>
        private void OnInternalDtmStateChanged(object sender, FdtEventArgs e)
        {
            if (DtmStateChanged != null)
            {
                DtmStateChanged(this, e);
            }
        }
        private void OnInternalDtmParameterTransferFinished(object sender, FdtResultEventArgs e)
        {
            if (DtmParameterTransferFinished != null)
            {
                DtmParameterTransferFinished(this, e);
            }
        }
        private void OnInternalDtmParamChanged(object sender, FdtEventArgs e)
        {
            if (DtmParamChanged != null)
            {
                DtmParamChanged(this, e);
            }
        }    
        private void OnInternalDtmFoundDuringCatalogUpdate(object sender, FdtFoundDtmArgs e)
        {
            if (DtmFoundDuringCatalogUpdate != null)
            {
                DtmFoundDuringCatalogUpdate(this, e);
            }
        }
        private void OnInternalDtmEditorClosed(object sender, FdtEventArgs e)
        {
            if (DtmEditorClosed != null)
            {
                DtmEditorClosed(this, e);
            }
        }
        private void OnInternalInstalledDtmsChanged(object sender, EventArgs e)
        {
            if (InstalledDtmsChanged != null)
            {
                InstalledDtmsChanged(this, e);
            }
        }

        #endregion

        public event DtmFoundDuringCatalogUpdateEventHandler DtmFoundDuringCatalogUpdate;

        public event InstalledDtmsChangedEventHandler InstalledDtmsChanged;

        /// <summary>
        /// Without the inner object the getter hands back a fresh empty list each time, and the
        /// setter silently drops the value.
        /// </summary>
        public List<string> InstalledDtms
        {
            get
            {
                if (_fdtIntegration != null)
                {
                    return _fdtIntegration.InstalledDtms;
                }
                return new List<string>();
            }
            set
            {
                if (_fdtIntegration != null)
                {
                    _fdtIntegration.InstalledDtms = value;
                }
            }
        }

        public event DtmParameterTransferEventHandler DtmParameterTransferFinished;

        public event DtmStateChangedEventHandler DtmStateChanged;

        /// <summary>
        /// Returns an empty string when the inner object is missing.
        /// </summary>
        public string CheckFdtFeatureSupport(FdtFeature feature, Guid ObjectGuid, bool bShowError, string[] arguments)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.CheckFdtFeatureSupport(feature, ObjectGuid, bShowError, arguments);
            }
            return string.Empty;
        }

        public string GetFdtDirectory()
        {
            return FdtDirectory;
        }

        /// <summary>
        /// Reports false when the inner object is missing.
        /// </summary>
        public bool IsObjectDtmEnabled(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.IsObjectDtmEnabled(nProjectHandle, objectGuid);
            }
            return false;
        }

        /// <summary>
        /// Online and offline switching are silent no-ops without the inner object.
        /// </summary>
        public void SetDtmOnline(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.SetDtmOnline(nProjectHandle, objectGuid);
            }
        }

        public void SetDtmOffline(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.SetDtmOffline(nProjectHandle, objectGuid);
            }
        }

        /// <summary>
        /// Empty string when the inner object is missing.
        /// </summary>
        public string GetDtmStateString(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.GetDtmStateString(nProjectHandle, objectGuid);
            }
            return string.Empty;
        }

        /// <summary>
        /// Without the inner object the command is not executed and an empty string is returned.
        /// </summary>
        public string ExecuteStandardDtmCommand(int nProjectHandle, Guid objectGuid, StandardDtmCommands command, string stOptionalData)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.ExecuteStandardDtmCommand(nProjectHandle, objectGuid, command, stOptionalData);
            }
            return string.Empty;
        }

        /// <summary>
        /// Plug and unplug notifications are dropped without the inner object.
        /// </summary>
        public void NotifySlotPlugged(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.NotifySlotPlugged(nProjectHandle, objectGuid);
            }
        }

        public void NotifySlotUnplugged(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.NotifySlotUnplugged(nProjectHandle, objectGuid);
            }
        }

        /// <summary>
        /// Returns true when the inner component is not available.
        /// </summary>
        public bool ValidateSlotUnplugging(int nProjectHandle, Guid objectGuid)
        {
            // Forwards the inner object's verdict when it exists.
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.ValidateSlotUnplugging(nProjectHandle, objectGuid);
            }
            return true;
        }

        public event DtmParamChangedEventHandler DtmParamChanged;

        public event DtmEditorClosedEventHandler DtmEditorClosed;

        /// <summary>
        /// Asks the user (if its a GUI) which DTMs should be installed. Then it materes the selected
        /// DTM catalog entries as IDeviceIdentification[], adds the DTMs to the device repository of ElreVia
        /// and returns the new identification.
        /// </summary>
        public IDeviceIdentification[] SelectAndInstallDtms(IWin32Window ownerWindow)
        {
            // Callers must handle null, returned when the inner object is missing.
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.SelectAndInstallDtms(ownerWindow);
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the inner object is missing.
        /// </summary>
        public void CheckFdtUpdateDeviceConstraints(IDeviceObject oldDeviceObject,
                                                    IDeviceDescription newDeviceDescription)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.CheckFdtUpdateDeviceConstraints(oldDeviceObject, newDeviceDescription);
            }
        }

        /// <summary>
        /// Returns false, meaning no download was started, when the inner object is missing.
        /// </summary>
        public bool TriggerDtmParameterDownload(int nProjectHandle, Guid objectGuid, bool bDownloadChildren)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.TriggerDtmParameterDownload(nProjectHandle, objectGuid, bDownloadChildren);
            }
            return false;
        }

        /// <summary>
        /// Reports no missing DTM when the inner object is missing.
        /// </summary>
        public bool IsRequiredDtmMissing(int nProjectHandle, IDeviceObject deviceObject)
        {
            if (_fdtIntegration != null)
            {
                return _fdtIntegration.IsRequiredDtmMissing(nProjectHandle, deviceObject);
            }
            return false;
        }

        /// <summary>
        /// Lazy DTM registration and removal are no-ops without the inner object.
        /// </summary>
        public void AddLazyDtm(int nProjectHandle, Guid objectGuid)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.AddLazyDtm(nProjectHandle, objectGuid);
            }
        }

        public void RemoveLazyDtm(int nProjectHandle, Guid objectGuid, bool bValidate)
        {
            if (_fdtIntegration != null)
            {
                _fdtIntegration.RemoveLazyDtm(nProjectHandle, objectGuid, bValidate);
            }
        }

        /// <summary>
        /// Null until OnAllSystemInstancesAvailable succeeds; every public member checks it before
        /// use.
        /// </summary>
        private IFdtIntegration7 _fdtIntegration;
    }
}
