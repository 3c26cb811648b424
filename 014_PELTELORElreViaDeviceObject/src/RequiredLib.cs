namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A library that the description's driver needs (DriverInfo/RequiredLib), with its function block instances.</summary>
    public class RequiredLib : IRequiredLib2
    {
        public RequiredLib(string stClient, IFbInstance[] instances)
        {
            Client = stClient;
            FbInstances = instances;
        }

        public string Client { get; }

        public IFbInstance[] FbInstances { get; }
    }
}
