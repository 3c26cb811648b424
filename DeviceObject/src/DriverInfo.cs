/*
 * Keeps a device object's driver settings as plain settable properties. When no I/O application is
 * set, a depth-first search finds the first application below the device, without entering nested
 * devices. Copy duplicates all settings, but gives the copy a RequiredLibs list object of its own.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The driver settings that a device object holds.
    /// </summary>
    public class DriverInfo : IDriverInfo12, IDriverInfo8, IDriverInfo4
    {
        /// <summary>The device whose driver this is.</summary>
        internal DeviceObject Device { get; set; }

        private System.Guid _ioApplication;

        /// <summary>The application chosen for the device's I/O, else the first application below the device.</summary>
        public System.Guid IoApplication
        {
            get
            {
                // An explicitly set guid wins. Without a device or its meta object, the empty guid
                // is returned unchanged.
                if (_ioApplication != System.Guid.Empty || Device?.MetaObject == null)
                    return _ioApplication;
                Core.Objects.IMetaObject meta = Device.MetaObject;
                // The fallback is searched again on each read and never stored in _ioApplication.
                return FirstApplication(meta.ProjectHandle, meta.SubObjectGuids);
            }
            set { _ioApplication = value; }
        }

        private static System.Guid FirstApplication(int nProjectHandle, System.Guid[] guids)
        {
            Core.Objects.IObjectManager om = Core.SystemInstances.ObjectMgr;
            // Searches depth first in subobject order. An application is returned at once, and a
            // nested device is skipped together with its whole subtree. Any other object is
            // searched below. So Device > Folder > App returns App, while Device > Module > App,
            // where Module is a device, returns the empty guid.
            foreach (System.Guid guid in guids)
            {
                Core.Objects.IMetaObjectStub stub = om.GetMetaObjectStub(nProjectHandle, guid);
                if (Core.LanguageModel.LanguageModelManager.IsApplication(stub))
                    return guid;
                if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
                    continue;
                System.Guid below = FirstApplication(nProjectHandle, stub.SubObjectGuids);
                if (below != System.Guid.Empty)
                    return below;
            }
            return System.Guid.Empty;
        }

        public bool DeviceScanSupported { get; set; }

        public bool UpdateIOsInStop { get; set; }

        public bool PlcAlwaysMapping { get; set; }

        public AlwaysMappingMode PlcAlwaysMappingMode { get; set; }

        public bool PlcCreateWarningsAsErros { get; set; }

        public bool EnableDiagnosis { get; set; }

        public IRequiredLibsList2 RequiredLibs { get; set; } = new RequiredLibsList(new IRequiredLib[0]);

        internal DriverInfo Copy()
        {
            // MemberwiseClone shares Device and all other fields with the original. Only
            // RequiredLibs is replaced, by a new RequiredLibsList built from the current one, so
            // the two do not share a list object.
            DriverInfo copy = (DriverInfo)MemberwiseClone();
            copy.RequiredLibs = new RequiredLibsList(RequiredLibs);
            return copy;
        }
    }
}
