/*
 * Builds one multiple-download extension for each root node of every frame project's topology held
 * by the FdtIntegration singleton. A communication channel node is included only when its channel
 * ID parses as a GUID naming an object that exists in the FDT project. Any other root node is
 * treated as a DTM topology node, and its node ID is mapped to a GUID through the singleton's
 * DtmIdDictionary. Any exception for a node, such as a failed cast, a missing dictionary key or an
 * unparsable ID, skips only that node.
 */
using System;
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
using _3S.ElreVia.Core.Components;
using _3S.ElreVia.OnlineUI;

namespace _3S.ElreVia.FdtIntegration
{
	/// <summary>
	/// FDT extension, which provides IMultipleDownloadExtension's to allow fdt based communcation channels be part of multiple download.
	/// </summary>
	[ TypeGuid("{B57B5907-CFD0-4d6b-9C72-CE0EF4C236CB}") ]
    public class FdtMultipleDownloadExtensionProvider : IMultipleDownloadExtensionProvider
    {
        public FdtMultipleDownloadExtensionProvider() { }

        #region IMultipleDownloadExtensionProvider Members

        public string Name
        {
            // Fixed provider name "fdt".
            get { return "fdt"; }
        }

        public IMultipleDownloadExtension[] GetExtensions()
        {
            List<IMultipleDownloadExtension> resultList = new List<IMultipleDownloadExtension>();

            foreach (IFrameProject frameProject in FdtIntegration.Singleton.FrameProjectList.Values)
            {
                foreach (ITopologyNode rootNode in frameProject.Topology.RootNodes)
                {
                    try
                    {
                        if (rootNode is ICommChannelNode)
                        {
                            // The channel ID string must be in GUID format; otherwise the Guid
                            // constructor throws and the catch below skips this node.
                            Guid channelIdentifier = new Guid(((ICommChannelNode)rootNode).ChannelID);
                            if (APEnvironment.ObjectMgr.ExistsObject(FdtIntegration.Singleton.FdtProjectHandle, channelIdentifier) == true)
                            {
                                resultList.Add(new FdtMultipleDownloadExtension(channelIdentifier, this));
                            }
                        }
                        else
                        {
                            // An indexer lookup that throws for an unknown node ID; the catch
                            // below then skips the node.
                            resultList.Add(new FdtMultipleDownloadExtension(FdtIntegration.Singleton.DtmIdDictionary[((IDTMTopologyNode)rootNode).NodeID], this));
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return resultList.ToArray();
        }

        #endregion
    }
}
