using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Components;

using OEMFDTContainer.Runtime.Callbacks;

namespace PELTELOR.ElreVia.FdtCommunicationManager 
{
    /// <summary>
    /// Plugin to provide a FDT communication manager
    /// </summary>
    [TypeGuid("{6A6E8514-C71F-4891-B1DE-3CD17CAEA591}")]
    [SystemInterface("PELTELOR.ElreVia.FdtCommunicationManager.IFdtCommunicationManager")]
    public class FdtCommunicationManager 
        : IFdtCommunicationManager, IEnvironmentCommChannels
    {
        /// <summary>
        /// Called by ComLib to get access to communication channel
        /// </summary>
        /// <param name="channelID">channel ID</param>
        /// <returns>instance of FdtCommunicationChannel</returns>
        public object GetChannelReference(string channelID)
        {
            // Lookup is a linear scan by exact, case-sensitive ID, so a channel ID differing only
            // in case gets a second channel instance.
            foreach (FdtCommunicationChannel commChannel in _commChannels)
            {
                if (commChannel.ChannelID == channelID)
                {
                    // already exists in list
                    return commChannel;
                }
            }

            // An unknown ID always creates and registers a new channel, so repeated calls with one
            // ID share a single instance until it is released.
            FdtCommunicationChannel newCommChannel = new FdtCommunicationChannel(channelID);
            _commChannels.Add(newCommChannel);

            return newCommChannel;
        }

        /// <summary>
        /// Called by ComLib when communication channel no longer required
        /// </summary>
        /// <param name="channelID">communication channel ID</param>
        public void ReleaseChannelReference(string channelID)
        {
            // delete communication channel instance from list
            foreach (FdtCommunicationChannel commChannel in _commChannels)
            {
                if (commChannel.ChannelID == channelID)
                {
                    // The ID is blanked before removal so any caller still holding this instance
                    // can no longer be matched by its old ID.
                    commChannel.ChannelID = string.Empty;
                    // Removing inside the foreach is only valid because the method returns right
                    // after; continuing the loop would throw on the modified list.
                    _commChannels.Remove(commChannel);
                    return;
                }
            }
        }

        #region IFdtCommunicationManager interface
#pragma warning disable 169
        /// <summary>
        /// list of communication channel references
        /// </summary>
        private List<FdtCommunicationChannel> _commChannels = new List<FdtCommunicationChannel>();
#pragma warning restore 169
        #endregion
        #region interface IEnvironmentCommChannels
        /// <summary>
        /// Empty implementation. Not used in this sample.
        /// </summary>
        public string ChannelID
        {
            get
            {
                // Channel lookup never uses this value; each FdtCommunicationChannel carries its
                // own ID.
                return string.Empty;
            }
            set
            {
                // do nothing here
            }
        }

        /// <summary>
        /// Empty implementation. Not used in this sample.
        /// </summary>
        public string ChannelCaption
        {
            get
            {
                return "ElreVia Communication Channel";
            }
            set
            {
                // do nothing here
            }
        }
        #endregion
        #region constructor
        /// <summary>
        /// initialize all member variables
        /// </summary>
        public FdtCommunicationManager()
        {
        }
        #endregion
    }
}
