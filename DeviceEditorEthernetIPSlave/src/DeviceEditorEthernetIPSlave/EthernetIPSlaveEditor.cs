/*
 * Connector editor that exposes a single EthernetIPPage and hides the generic editor. The page is
 * registered lazily on the first Reload and unregistered when it is disposed. Exceptions from
 * loading and saving are shown through the message service instead of propagating.
 */
namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    using System;

    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditor.Util;
    using PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EditorPages;
    using PELTELOR.ElreVia.DeviceObject;

    public class EthernetIPSlaveEditor : AbstractDeviceEditor
    {
        private bool _bInit;
        private EthernetIPPage configPage;

        public EthernetIPSlaveEditor() 
        {
            this.configPage = new EthernetIPPage();
        }

        public override bool HideGenericEditor
        {
            get { return true; }
        }

        public override IEditorPage[] Pages
        {
            get 
            {
                // Builds a new array on each call, always holding the same page instance.
                IEditorPage[] pages = new IEditorPage[]{this.configPage};
                return pages;
            }
        }

        public override void Reload()
        {
            try
            {
                if (!this._bInit)
                {
                    this.configPage.register(this);

                    // Ties unregister to the page's lifetime, so monitoring stops when the host
                    // disposes the page.
                    this.configPage.Disposed += (_, __) => this.configPage.unregister(this);
                    // Set only after register succeeds, so a register that throws is tried again
                    // on the next Reload.
                    this._bInit = true;
                }
                this.configPage.Reload();
            }
            catch (Exception ex)
            {
                SystemInstances.Engine.MessageService.Information(ex.ToString());
            }
        }

        public override void Save(bool bCommit)
        {
            // Only committing saves reach the page; any other call does nothing.
            if (bCommit)
            {
                try
                {
                    this.configPage.Save(bCommit);
                }
                catch (Exception ex)
                {
                    SystemInstances.Engine.MessageService.Information(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Parameter changes raised by the frame are ignored by this editor.
        /// </summary>
        protected override void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
        }
    }
}
