/*
 * Named parameter IDs for the slave configuration, its inputs and its outputs.
 */
namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    class ParamIDs
    {
        public const long SlaveConfig = 0x100;

        public const long Inputs = 0x3E8;

        public const long Outputs = 0x7D0;

    }
}
