/*
 * Host parameter set keys; the page reads the two size keys for spin-box limits.
 */
namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    public class ParamIDs
    {
        public const long InputAssemblyInstance = 0;
        public const long OutputAssemblyInstance = 1;
        public const long InputAssemblySize = 2;
        public const long OutputAssemblySize = 3;
    }
}
