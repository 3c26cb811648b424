using PELTELOR.ElreVia.DeviceObject;
using System;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Keeps a data model in sync with the connector parameter set. It reloads the model on
    /// parameter changes, marks it dirty on edits and writes it back on Save. Dispose it to detach
    /// both event handlers.
    /// </summary>
    public class UpdateHandler : IDisposable
    {
        private IConnectorEditor _editor = null;
        /// <summary>
        /// Responsible for the connector id parametrization.
        /// </summary>
        /// <remarks>From the device editor's view services.</remarks>
        public IConnectorEditor Editor { get { return _editor; } }

        private IParameterDataModel _model = null;

        #region change state bookkeeping
        public UpdateHandler(IConnectorEditor editor, IParameterDataModel model)
        {
            // remember the objects
            _editor = editor;
            _editor.ConnectorEditorFrame.ParameterChanged += new ParameterChangedEventHandler(OnParameterChanged);

            _model = model;
            _model.PropertyChanged += new PropertyChangedEventHandler(OnModelChanged);
        }

        /// <summary>
        /// Checks the parameter of the received event.
        /// If it affects the model values. Reloading is triggered.
        /// </summary>
        /// <param name="e">Parameter change event args communicated fromthe device editor parameterset</param>
        /// <param name="sender">The sender, communicated fromthe device editor parameterset</param>
        public void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            long paramID = e.Parameter.Id;
            // Ignored while saving, because each parameter write raises this event. A reload in
            // the middle of SaveData would replace model values that are not yet written.
            if (!_bSaving)
            {
                if (_model.CheckReload(sender, e))
                {
                    // parameter events can occur on every kind of change, including theses by the editor.
                    // reload the model in order to be sure the model fits synchronously to the device 
                    // (when cyclic exchange is active)
                    LoadData();
                }
            }
        }

        private bool _bModelChanged = false;        // model data has changed
        /// <summary>
        /// Triggered when something in the model has changed.
        /// </summary>
        private void OnModelChanged(object sender, PropertyChangedEventArgs e)
        {
            // load most than once or save most than once leads to undefined behavior.
            if (!_bModelChanged)
            {
                // Only the first edit after a load or save is handled. Setters that run during
                // LoadData are not counted as edits.
                if (!_bLoading)
                {
                    _bModelChanged = true;              // set Dirty
                    // Without a writable connector the edit cannot be saved, so the model is
                    // reloaded to match the parameter set again.
                    _bEditable = GetConnector(true) != null;
                    if (!_bEditable)
                    {
                        LoadData();                    // reset to consistent state
                    }
                }
               
            }
        }

        private bool _bEditable;            // editor is able to save changes to a connector paramset (not readable)

        // used to prevent infinite loops
        private bool _bLoading = false;            // is currently loading data
        private bool _bSaving = false;             // is currently saving data
        #endregion

        #region LoadData
        private void LoadData()
        {

            // mark the loading state
            if (!_bLoading)
            {
                _bLoading = !_bLoading;
                try
                {
                    _model.LoadData(GetConnector(false));
                }
                finally
                {
                    // restore the loading state
                    _bLoading = !_bLoading;
                    // Cleared in finally so that any load, even a failed one, leaves the model
                    // clean.
                    _bModelChanged = false;
                }
            }
        }
        #endregion

        #region SaveData
        private void SaveData(bool force)
        {
            // Without force, nothing is written unless an edit was seen since the last load or
            // save.
            if (this._bModelChanged || force)
            {
                _bSaving = true;
                try
                {
                    _model.SaveData(GetConnector(true));
                }
                finally
                {
                    _bSaving = false;
                    // The dirty flag is cleared even when the model save throws.
                    _bModelChanged = false;
                }
            }
        }
        #endregion

        #region helper
        /// <summary>
        /// Gets the configuration or simulation connector with specific write capabilities
        /// </summary>
        /// <remarks>
        /// There is no paramterset available when the editor is not associated with a configuration connector within g device instance.
        /// In this case simple no infos about the device can be gathered.
        /// <para>On the other hand when paramterset is readonly while online this function helps to obtain the asociated readable simulation connector</para>
        /// </remarks>
        public IConnector GetConnector(bool writable)
        {
            IConnector con = null;
            // Returns null when there is no editor, and callers pass that null on to the model.
            if (_editor != null)
            {
                con = _editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, writable);
            }
            return con;
        }

        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public void Dispose()
        {
            if (_editor != null)
            {
                // Unsubscribing removes the handler from the frame's event list. Otherwise that
                // list keeps the handler and its model alive.
                _editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
            }
            if (_model != null)
            {
                _model.PropertyChanged -= OnModelChanged;
            }
        }
        #endregion

        internal void Reload()
        {
            LoadData();
        }

        internal void Save(bool bCommit)
        {
            // Save(false) does nothing. A commit always writes, whether or not the model is dirty.
            if (bCommit)
            {
                SaveData(true);
            }
        }
    }
}
