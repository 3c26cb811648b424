using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: device implementation supports PLC applications.
    /// </summary>
    [ReleasedInterface]
    public interface ICyclicCall
    {
        /// <summary>Cyclic method name, for instance "Host.MasterRun".</summary>
        string MethodName { get; set;}

        /// <summary>Name of PLC task method is assigned to.</summary>
        string Task { get; set; } 
		
        /// <summary>Options stipulating when the method is called.</summary>
        string WhenToCall { get; set; }
    }
}
