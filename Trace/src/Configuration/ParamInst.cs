using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>A device parameter that a trace records: the parameter and where the controller finds it.</summary>
    internal class ParamInst
    {
        public ParamInst(string stDevice, IParameter element, uint nModuleType, uint nInstance)
        {
            Device = stDevice;
            Element = element;
            ModuleType = nModuleType;
            Instance = nInstance;
        }

        public string Device { get; }

        public IParameter Element { get; }

        public uint ModuleType { get; }

        public uint Instance { get; }
    }
}
