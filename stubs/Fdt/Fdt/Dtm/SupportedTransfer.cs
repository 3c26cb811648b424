// Stand-in for the FDT container (outside code, no package serves it): the parameter transfers that a DTM supports.
namespace Fdt.Dtm
{
    public enum SupportedTransfer
    {
        NotSupported,
        OnlineTransferNotActive,
        UploadOnly
    }
}
