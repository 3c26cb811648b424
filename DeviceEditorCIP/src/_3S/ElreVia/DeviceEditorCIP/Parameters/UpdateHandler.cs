/*
 * Synchronizes a parameter data model with the connector of a connector editor. Edits reported by
 * the model through PropertyChanged mark it as modified. Parameter changes in the editor frame
 * reload the model through OnParameterChanged, which Dispose detaches from the frame's
 * ParameterChanged event. The _bLoading and _bSaving flags keep the two directions from triggering
 * each other: model events during a load are ignored, and parameter changes during a save do not
 * cause a reload. Changes are written only through Save(true).
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using System.ComponentModel;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Parameters
{
    public class UpdateHandler : IDisposable
    {
        IConnectorEditor _editor;
        IParameterDataModel _model;
        bool _bModelChanged = false;
        bool _bEditable = false;
        bool _bLoading = false;
        bool _bSaving = false;

        public IConnectorEditor Editor
        {
            get { return _editor; }
        }

        public UpdateHandler(IConnectorEditor editor, IParameterDataModel model)
        {
            _editor = editor;
            this._model = model;
            _model.PropertyChanged += new PropertyChangedEventHandler(OnModelChanged);
        }

        public void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // prevent from class is called even on modification of ParamId by class itself
            uint paramId = (uint)e.Parameter.Id;                  
            // Parameter changes that arrive during SaveData come from the handler's own write and
            // are not reloaded. Otherwise the model decides through CheckReload.
            if (!_bSaving && _model.CheckReload(sender, e))
            {
                LoadData();
            }
        }

        private void OnModelChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the first change after a load or save is handled here. Later changes find
            // _bModelChanged already true and are skipped until the next LoadData or SaveData
            // clears it.
            if (!_bModelChanged && !_bLoading)
            {
                _bModelChanged = true;
                // Without a writable connector, the edit cannot be kept, so the model is reloaded
                // from the read-only connector. This reverts the edit and resets the modified
                // flag.
                _bEditable = GetConnector(true) != null;
                if (!_bEditable)
                {
                    LoadData();
                }
            }
        }

        private void LoadData()
        {
            // Reentrant calls are ignored. This also keeps PropertyChanged events raised by the
            // model during loading from counting as user edits.
            if (!_bLoading)
            {
                _bLoading = true;
                try
                {
                    _model.LoadData(GetConnector(false));
                }
                finally
                {
                    _bLoading = false;
                    // Clearing the modified flag in finally means a failed load also discards the
                    // pending change state.
                    _bModelChanged = false;
                }
            }
        }

        private void SaveData(bool force)
        {
            // Nothing is written when the model is unchanged, unless force is set. Save(true)
            // always forces the write.
            if (_bModelChanged || force)
            {
                _bSaving = true;
                try
                {
                    _model.SaveData(GetConnector(true));
                }
                finally
                {
                    _bSaving = false;
                    _bModelChanged = false;
                }
            }
        }

        /// <summary>
        /// Returns null when there is no editor. The frame is asked for a read-only or a writable
        /// connector, depending on writable.
        /// </summary>
        public IConnector GetConnector(bool writable)
        {
            IConnector result = null;
            if (_editor != null)
            {
                result = _editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, writable);
            }
            return result;
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (_editor != null)
            {
                _editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
            }
            if (_model != null)
            {
                _model.PropertyChanged -= new PropertyChangedEventHandler(OnModelChanged);
            }
        }

        #endregion

        #region internal

        internal void Reload()
        {          
            LoadData();
        }

        internal void Save(bool bCommit)
        {
            if (bCommit)
            {
                SaveData(true);
            }
        }

        #endregion
    }
}
