using System;
using System.Collections.Generic;
using System.IO;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EdsFiles;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The EDS file of a CANopen device, as its device description names it among its
    /// additional files, and the modules plugged into the device.
    /// </summary>
    public class EDSFileHelper
    {
        public static readonly string FILEKEY_COMMON_EDS = "Common.File.EDS.NativeDescription";

        readonly List<RemoteModules> _modules = new List<RemoteModules>();

        /// <summary>EDSFile stays null when the device has no EDS file or it cannot be read.</summary>
        public EDSFileHelper(IMetaObject device)
        {
            IDeviceObject deviceObject = device == null ? null : CANHelper.GetDeviceObject(device);
            if (deviceObject == null)
                return;
            IRepositoryFileReference file = deviceObject.DeviceInfo == null ? null : deviceObject.DeviceInfo.AdditionalFiles[FILEKEY_COMMON_EDS];
            if (file != null)
            {
                try
                {
                    using (Stream stream = file.OpenFileStream())
                        EDSFile = new CanEdsFile(stream, file.Name);
                }
                catch (Exception)
                {
                    EDSFile = null;
                }
            }
            // The modules are the device's CANopen module children, numbered in their order.
            foreach (Guid guid in device.SubObjectGuids)
            {
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(device.ProjectHandle, guid);
                if (stub != null && CANHelper.IsCANopenModule(stub))
                    _modules.Add(new RemoteModules { guidObject = guid, iProjectHandle = device.ProjectHandle, uiModuleNumber = (uint)_modules.Count + 1 });
            }
        }

        public CanEdsFile EDSFile { get; private set; }

        public ObjectDictionary CreateObjectDirectory()
        {
            return EDSFile == null ? null : new ObjectDictionary(EDSFile);
        }

        public bool HasModules()
        {
            return EDSFile != null && EDSFile.bHasModules;
        }

        public int GetSubModuleCount
        {
            get { return _modules.Count; }
        }

        public RemoteModules GetSubModule(int i)
        {
            return _modules[i];
        }
    }
}
