namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    /// <summary>
    /// Parameter ids of the online status values
    /// </summary>
    public class OnlineParamIDs
    {
        /// <summary>
        /// Online status ids are kept apart from the configuration ids 0 to 3, so
        /// EthernetIPSlaveModel.CheckReload ignores changes to them.
        /// </summary>
        public const long InputAssemblyInstance = 100L;
        public const long OutputAssemblyInstance = 101L;
        public const long InputAssemblySize = 102L;
        public const long OutputAssemblySize = 103L;
        public const long RequestPacketInterval = 104L;
    }
}
