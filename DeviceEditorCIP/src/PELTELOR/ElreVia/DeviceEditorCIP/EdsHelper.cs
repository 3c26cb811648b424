/*
 * Loads CIPEDSFile objects for a connector's device. Loads that have a repository file reference
 * go through a shared cache that drops entries after one minute idle.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Localization;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public static class EDSHelper
    {
        private static EdsCache _cache = new EdsCache(TimeSpan.FromMinutes(1));
        
        public static Boolean HasEDSFile(IConnector con)
        {
            IRepositoryFileReference fileref = null;
            IDeviceObject device = con.GetDeviceObject();
            if (device != null && device.DeviceInfo != null)
            {
                fileref = device.DeviceInfo.AdditionalFiles["Common.File.EDS.NativeDescription"]; 
            }
            return fileref != null;
        }
        public static CIPEDSFile LoadEDSFile(IConnector con)
        {
            return LoadEDSFile(con, "Common.File.EDS.NativeDescription");
        }
        public static CIPEDSFile LoadEDSFile(IConnector con, string fileKey)
        {
            CIPEDSFile result = null;
            IDeviceObject device = con.GetDeviceObject();
            if (device != null && device.DeviceInfo != null)
            {
                
                // An entry that is null or not an IRepositoryFileReference2 yields null here and
                // bypasses the cache.
                IRepositoryFileReference2 fileref = device.DeviceInfo.AdditionalFiles[fileKey] as IRepositoryFileReference2;
                if (fileref == null)
                {
                    result = new CIPEDSFile(con, fileKey);
                }
                else
                if (!_cache.TryGetEDS(fileref, out result))
                {
                    // On a miss the file is parsed from the connector and stored, so later loads
                    // with the same path reuse this object.
                    result = new CIPEDSFile(con, fileKey);
                    _cache.AddToCache(fileref, result);
                }
                                        
            }
            // The result is null when the connector has no device object or device info.
            return result;
        }
    }
}
