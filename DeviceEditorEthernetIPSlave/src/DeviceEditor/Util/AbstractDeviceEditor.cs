/*
 * Base for connector editors: it stores the connector id and parameter filter handed in by the
 * host. It keeps one subscription from the editor frame's ParameterChanged event to the subclass's
 * OnParameterChanged. Subclasses supply the pages, Reload, Save and the choice to hide the generic
 * editor.
 */
namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    using PELTELOR.ElreVia.Core.Commands;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core.OnlineHelp;
    using PELTELOR.ElreVia.DeviceObject;    

    public abstract class AbstractDeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region IConnectorEditor Member

        /// <summary>
        /// Called for each ParameterChanged raised by the current frame once ConnectorEditorFrame
        /// has been set.
        /// </summary>
        protected abstract void OnParameterChanged(object sender, ParameterChangedEventArgs e);

        private HideParameterDelegate _ParameterDelegate;
        public HideParameterDelegate ParameterDelegate
        {
            get { return _ParameterDelegate; }
            set { this._ParameterDelegate = value; }
        }

        public abstract bool HideGenericEditor { get; }

        public HideParameterDelegate GetParameterFilter()
        {
            return null;
        }

        private int _ConnectorId;
        public int ConnectorId
        {
            get { return _ConnectorId; }
            set { this._ConnectorId = value; }
        }

        private IConnectorEditorFrame _ParentFrame;
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get { return _ParentFrame; }
            // The old frame is unhooked before the new one is hooked, so swapping frames never
            // leaves two subscriptions. A null value only unhooks and returns without storing
            // anything. The frame must also implement IParameterSetEditorFrame, or the cast throws
            // InvalidCastException.
            set
            {
                if (_ParentFrame != null)
                {
                    ((IParameterSetEditorFrame)_ParentFrame).ParameterChanged -= new ParameterChangedEventHandler(this.OnParameterChanged);
                }

                if (value == null)
                {
                    return;
                }

                _ParentFrame = value;

                ((IParameterSetEditorFrame)_ParentFrame).ParameterChanged += new ParameterChangedEventHandler(this.OnParameterChanged);
            }
        }

        public abstract IEditorPage[] Pages { get; }

        public abstract void Reload();

        public abstract void Save(bool bCommit);

        #endregion               
    }
}
