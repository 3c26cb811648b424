using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>The function block instance of the scanner's library that runs a remote adapter, named as the adapter's device.</summary>
    public static class RemoteAdapterInstance
    {
        /// <summary>
        /// Gives the adapter's driver the scanner's library with an instance named as the adapter.
        /// The scanner's MAC, IP and product code would be the instance's initial values, which the
        /// device object's function block instances do not hold.
        /// </summary>
        public static void CreateNewInstance(IDeviceObject adapter, IRequiredLib library, string stMac, string stIP, string stProductCode)
        {
            DriverInfo driver = (adapter as IDeviceObject2)?.DriverInfo as DriverInfo;
            if (driver == null)
                return;
            IFbInstance instance = new FbInstance(adapter.MetaObject.Name, (library.FbInstances.FirstOrDefault() as IFbInstance3)?.FbNameDiag);
            driver.RequiredLibs = new RequiredLibsList(driver.RequiredLibs.Concat(new IRequiredLib[] { new RequiredLib((library as IRequiredLib2)?.Client, new[] { instance }) }));
        }
    }
}
