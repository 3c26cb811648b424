using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IFbInstance3 : IFbInstance
    {
        /// <summary>The function block that diagnoses the device, when the description names one.</summary>
        string FbNameDiag { get; }
    }
}
