/*
 * Editor for AS-Interface master connectors. It hides the generic editor, shows a single
 * MasterConfigPage, and forwards reloads and committing saves to that page.
 */
using System;

using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    public class ASiMasterEditor : AbstractDeviceEditor
    {
        private MasterConfigPage _configPage = new MasterConfigPage();
        private bool _bInit = false;

        public ASiMasterEditor() : base()
        {
         
        }

        public override bool HideGenericEditor
        {
            get { return true; }
        }

        /// <summary>
        /// Each call builds a new array that holds the same page instance.
        /// </summary>
        public override IEditorPage[] Pages
        {
            get
            {
                IEditorPage[] pages = new IEditorPage[]
                {
                        _configPage
                };
                return pages;
            }
        }

        /// <summary>
        /// The first call registers the page with this editor and hooks its Disposed event to
        /// unregister it; _bInit keeps this from happening twice. Exceptions are shown as an
        /// information message instead of being passed on.
        /// </summary>
        public override void Reload()
        {
            try
            {
                if (!_bInit)
                {
                    _configPage.register(this);
                    _configPage.Disposed += (e, a) => _configPage.unregister();
                    _bInit = true;
                }
                _configPage.Reload();
            }
            catch (Exception ex)
            {
                SystemInstances.MessageService.Information(ex.ToString(), "Exception");
            }
        }

        /// <summary>
        /// Non-committing saves are ignored, so the page writes only when the frame commits.
        /// </summary>
        public override void Save(bool bCommit)
        {
            if (bCommit)
            {
                try
                {
                    _configPage.Save(bCommit);
                }
                catch (Exception e)
                {
                    SystemInstances.MessageService.Information(e.ToString(), "Exception");
                }
            }
        }

        /// <summary>
        /// Parameter changes raised by the frame are not acted on.
        /// </summary>
        protected override void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            
        }
    }
}
