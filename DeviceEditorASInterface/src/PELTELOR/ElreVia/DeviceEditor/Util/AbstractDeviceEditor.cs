using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Abstract class for a generic fieldbus editor
    /// </summary>
    public abstract class AbstractDeviceEditor : IConnectorEditor, IBaseDeviceEditor
    {
        #region private members

        /// <summary>
        /// Stored through ParameterDelegate but not returned by GetParameterFilter.
        /// </summary>
        private HideParameterDelegate _ParameterDelegate;
        private int _ConnectorId;
        private IConnectorEditorFrame _ParentFrame;
        
        #endregion

        #region public properties

        /// <summary>
        /// Gets/Sets the <see cref="HideParameterDelegate"/>
        /// </summary>
        public HideParameterDelegate ParameterDelegate
        {
            get { return _ParameterDelegate; }
            set { _ParameterDelegate = value; }
        }
        
        /// <summary>
        /// Returns the <see cref="HideParameterDelegate"/>.
        /// The default implementation returns always null.
        /// </summary>
        /// <returns><see cref="HideParameterDelegate"/></returns>
        public HideParameterDelegate GetParameterFilter()
        {
            // Always null, independent of ParameterDelegate.
            return null;
        }
        
        /// <summary>
        /// Gets/sets the Id of the connector for which the editor is intended
        /// </summary>
        public int ConnectorId
        {
            get { return _ConnectorId; }
            set { _ConnectorId = value; }
        }

        /// <summary>
        /// Get/set the parent <see cref="IConnectorEditorFrame"/>
        /// </summary>
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _ParentFrame;
            }
            set
            {
                // Unhook from the previous frame first so changes are not delivered twice.
                if (_ParentFrame != null)  // already connected
                    _ParentFrame.ParameterChanged -= OnParameterChanged;
                // Setting null only detaches; the old frame reference is still kept and returned
                // by the getter.
                if (value == null)
                    return;
                _ParentFrame = value;
                _ParentFrame.ParameterChanged += OnParameterChanged;
            }
        }
        
        #endregion

        #region methods and event callbacks

        /// <summary>
        /// Reads the data of the editor and updates all input fields
        /// </summary>
        public abstract void Reload();

        /// <summary>
        /// When true the host does not show its generic parameter editor next to Pages.
        /// </summary>
        public abstract bool HideGenericEditor { get; }

        public abstract IEditorPage[] Pages { get; }
        
        /// <summary>
        /// <p>Save input of the editor to the internal device.
        /// This method is called from the editor frame and NOT to be called directly. </p>
        /// <p>Implementation have to check if they are dirty (they already changed some input fields etc.)</p>
        /// </summary>
        /// <param name="bCommit">bCommit is true, if the undo-History is no more used and changes are written to the connector;
        /// A simple copy to an internal buffer should be done with bCommit = false.
        /// Implementations may handle a complete history on their own.</param>         
        public abstract void Save(bool bCommit);

        /// <summary>
        /// Called for every parameter change of the frame the editor is attached to.
        /// </summary>
        protected abstract void OnParameterChanged(object sender, ParameterChangedEventArgs e);


        #endregion
    }
}
