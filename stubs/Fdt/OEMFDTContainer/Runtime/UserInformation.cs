// Stand-in for the FDT container (outside code, no package serves it): the user that the container works for.
namespace OEMFDTContainer.Runtime
{
    public class UserInformation
    {
        public string UserName { get; set; }
        public UserRoleEnum UserRole { get; set; }
        public OperationPhaseEnum OperationPhase { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}
