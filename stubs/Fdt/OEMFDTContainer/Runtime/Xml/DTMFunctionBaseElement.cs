// Stand-in for the FDT container (outside code, no package serves it): the base of the function elements of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMFunctionBaseElement
    {
        public enum ApplicationIDEnum
        {
            UI,
            Parameterization,
            OnlineParameterize,
            OfflineParameterize,
            Diagnosis,
            Identify,
            Observe,
            Force,
            Calibration,
            AdjustSetValue,
            Configuration,
            MainOperation,
            NetworkManagement,
            OnlineCompare,
            OfflineCompare,
            AssetManagement,
            AuditTrail,
            xdAppIDCheckConsistency,
            xdAppIDDisposal,
            xdGetDevIdent
        }

        public static ApplicationIDEnum StringToApplicationID(string text) => (ApplicationIDEnum)System.Enum.Parse(typeof(ApplicationIDEnum), text, true);

        public string Label { get; set; }
        public FunctionStatus Status { get; set; }
    }
}
