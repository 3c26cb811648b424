/*
 * Offers one download extension for each root node of the topology of every FDT frame project.
 * Each extension's download step asks the FDT integration to push that node's DTM parameters. The
 * provider builds the list on demand, and each extension resolves its display name once, when it
 * is constructed.
 */
using PELTELOR.ElreVia.OnlineUI;
using OEMFDTContainer.Runtime;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.FdtIntegration
{
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{B57B5907-CFD0-4d6b-9C72-CE0EF4C236CB}")]
    public class FdtMultipleDownloadExtensionProvider : IMultipleDownloadExtensionProvider
    {
        #region Members
        /// <summary>
        /// Fetched the first time GetExtensions runs and reused after that.
        /// </summary>
        private FdtIntegration _fdt;
        #endregion

        #region IMultipleDownloadExtensionProvider

        public string Name
        {
            get 
            {
                return "fdt";
            }
        }

        public IMultipleDownloadExtension[] GetExtensions()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
            }
            List<IMultipleDownloadExtension> returnValue = new List<IMultipleDownloadExtension>();
            // A communication channel node uses its channel ID string parsed as a Guid. Any other
            // node is cast to IDTMTopologyNode, and its NodeID is looked up in DtmIdDictionary. An
            // invalid Guid, a failed cast or a missing key skips only that node.
            foreach (IFrameProject project in _fdt.FrameProjectList.Values)
            {
                foreach (ITopologyNode node in project.Topology.RootNodes)
                {
                    try
                    {
                        if (node is ICommChannelNode)
                        {
                            returnValue.Add(new FdtMultipleDownloadExtension(new Guid(((ICommChannelNode)node).ChannelID), this));
                        }
                        else
                        {
                            returnValue.Add(new FdtMultipleDownloadExtension(_fdt.DtmIdDictionary[((IDTMTopologyNode)node).NodeID], this));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return returnValue.ToArray();
        }

        #endregion
    }

    /// <summary>
    /// Represents one topology root in the multiple download dialog. The check, build and
    /// connection test steps do nothing, and the extension reports itself as not selected by
    /// default.
    /// </summary>
    public class FdtMultipleDownloadExtension : IMultipleDownloadExtension
    {
        #region Members

        private IMultipleDownloadExtensionProvider _provider;
        private FdtIntegration _fdt;
        private Guid _objectGuid = Guid.Empty;
        private string _stName = string.Empty;

        #endregion

        #region Constructor
        public FdtMultipleDownloadExtension(Guid objectGuid, IMultipleDownloadExtensionProvider provider)
        {
            _objectGuid = objectGuid;
            _provider = provider;
            _fdt = FdtHelper.GetFdtIntegration();
            // The name is the DTM device tree name, followed by a colon, three spaces and the
            // localized attached-DTMs text.
            _stName = _fdt.GetDtmDeviceTreeName(_objectGuid, false) + ":   " + Strings.AttachedDtms;
        }

        #endregion

        #region IMultipleDownloadExtension

        public IMultipleDownloadExtensionProvider Provider
        {
            get { return _provider; }
        }

        public string Name
        {
            get { return _stName; }
        }

        public bool Selected
        {
            get { return false; }
        }

        public void Check(IMultipleDownloadContext context)
        { }

        public void Build(IMultipleDownloadContext context)
        { }

        public void TestConnection(IMultipleDownloadContext context)
        { }

        /// <summary>
        /// Returns true on success. A failed parameter download throws FdtException, which asks the
        /// user to check the message view, rather than returning false.
        /// </summary>
        public bool PerformDownload(IMultipleDownloadContext context)
        { 
            if(!_fdt.TriggerDtmParameterDownload(_fdt.FdtProjectHandle,_objectGuid, true))
            {
                throw new FdtException(Strings.ErrorParameterDownload+" "+ Strings.CheckMessageView);
            }
            return true;
        }

        #endregion
    }
}
