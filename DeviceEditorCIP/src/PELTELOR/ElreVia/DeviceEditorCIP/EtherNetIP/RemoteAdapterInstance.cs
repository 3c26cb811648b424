using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// The function block instance of the scanner's library that runs a remote adapter: the
    /// adapter's driver takes the library with an instance named as the adapter's device.
    /// </summary>
    public static class RemoteAdapterInstance
    {
        /// <summary>
        /// Gives the adapter's driver the scanner's library with an instance named as the adapter.
        /// The three texts from the scanner (its addresses, its RPI or product code) would be the
        /// instance's initial values, which the device object's function block instances do not hold.
        /// </summary>
        public static void CreateNewInstance(IDeviceObject adapter, IRequiredLib library, string stScanner1, string stScanner2, string stScanner3)
        {
            DriverInfo driver = (adapter as IDeviceObject2)?.DriverInfo as DriverInfo;
            if (driver == null || driver.RequiredLibs.Any(l => l.FbInstances.Any(i => i.Instance.Variable == adapter.MetaObject.Name)))
                return;
            IFbInstance instance = new FbInstance(adapter.MetaObject.Name, (library.FbInstances.FirstOrDefault() as IFbInstance3)?.FbNameDiag);
            driver.RequiredLibs = new RequiredLibsList(driver.RequiredLibs.Concat(new IRequiredLib[] { new RequiredLib((library as IRequiredLib2)?.Client, new[] { instance }) }));
        }

        /// <summary>Takes the instance of the name (the adapter's, before it goes) out of the adapter's driver.</summary>
        public static void DeleteInstance(IDeviceObject adapter, IRequiredLib library, string stName)
        {
            IRequiredLibsList2 libraries = (adapter as IDeviceObject2)?.DriverInfo.RequiredLibs;
            foreach (IRequiredLib lib in libraries?.Where(l => l.FbInstances.Any(i => i.Instance.Variable == stName)).ToList() ?? Enumerable.Empty<IRequiredLib>().ToList())
                libraries.RemoveRequiredLib(lib);
        }

        /// <summary>Makes the adapter's instance anew (after the adapter was renamed or changed), from its scanner's settings.</summary>
        public static void UpdateInstance(IDeviceObject adapter, IConnector9 scanner)
        {
            IRequiredLib library = EtherNetIPHelper.GetRequiredLib(scanner);
            if (library == null || !scanner.HostParameterSet.Contains(2007) || scanner.HostParameterSet.GetParameter(2007).SubElements?.Count < 3)
                return;
            IRequiredLibsList2 libraries = ((IDeviceObject2)adapter).DriverInfo.RequiredLibs;
            foreach (IRequiredLib lib in libraries.Where(l => (l as IRequiredLib2)?.Client == (library as IRequiredLib2)?.Client).ToList())
                libraries.RemoveRequiredLib(lib);
            IDataElementCollection settings = scanner.HostParameterSet.GetParameter(2007).SubElements;
            CreateNewInstance(adapter, library, settings[0].Value, settings[1].Value, settings[2].Value);
        }
    }
}
