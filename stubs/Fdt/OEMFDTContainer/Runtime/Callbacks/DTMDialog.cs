// Stand-in for the FDT container (outside code, no package serves it): the message dialog that a DTM asks for.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public class DTMDialog
    {
        public enum MessageButtonsEnum
        {
            OKCancel,
            YesNo,
            YesNoCancel,
            RetryCancel,
            AbortRetryIgnore
        }

        public enum DefaultMessageButtonsEnum
        {
            OK,
            Yes,
            No,
            Retry,
            Abort,
            Ignore
        }

        public enum MessageTypeEnum
        {
        }

        public enum ResultMessageEnum
        {
            OK,
            Cancel,
            Yes,
            No,
            Retry,
            Abort,
            Ignore
        }
    }
}
