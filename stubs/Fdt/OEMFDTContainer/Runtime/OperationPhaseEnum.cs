// Stand-in for the FDT container (outside code, no package serves it): the operation phases of a DTM.
namespace OEMFDTContainer.Runtime
{
    public enum OperationPhaseEnum
    {
        Operate
    }
}
