// Stand-in for the FDT container: the environment's communication-channel callback.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentCommChannels
    {
        string ChannelID { get; set; }
        string ChannelCaption { get; set; }
    }
}
