namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// System interface of the FDT communication manager: hands out the communication channels.
    /// </summary>
    public interface IFdtCommunicationManager
    {
        object GetChannelReference(string channelID);

        void ReleaseChannelReference(string channelID);
    }
}
