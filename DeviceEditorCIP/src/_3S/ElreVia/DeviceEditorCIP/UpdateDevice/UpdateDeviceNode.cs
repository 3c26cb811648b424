/*
 * Leaf row of the update table that exposes one UpdateInformation. Only the Update column can be
 * changed. Editing it writes the flag back into the UpdateInformation and tells the owning model
 * that the row changed. The row has no children and no parent, so the child-related members return
 * fixed empty answers or throw.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCIP.UpdateDevice
{
    public class UpdateDeviceNode : ITreeTableNode
    {
        private UpdateDeviceModel _model;
        private UpdateInformation _updateInformation;

        internal UpdateDeviceNode(UpdateDeviceModel model, UpdateInformation updateInformation)
        {
            // Both arguments are required. A null updateInformation throws even though the fields
            // have already been assigned, so no node is ever returned in that state.
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            _model = model;
            _updateInformation = updateInformation;
            if (updateInformation == null)
            {
                throw new ArgumentNullException("updateInformation");
            }
        }

        #region ITreeTableNode

        public int ChildCount
        {
            get { return 0; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        /// <summary>
        /// Column order matches UpdateDeviceModel: Update is the check box flag, Device is the stub
        /// name, and CurrentVersion comes from DevId. Any other index throws.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case UpdateDeviceModel.COLIDX_UPDATE:
                    return _updateInformation.UpdateDevice;
                case UpdateDeviceModel.COLIDX_DEVICE:
                    return _updateInformation.DeviceStub.Name;
                case UpdateDeviceModel.COLIDX_CURRENTVERSION:
                    return _updateInformation.DevId.Version;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return nColumnIndex == UpdateDeviceModel.COLIDX_UPDATE;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            // Only the check box column may be written. The others throw instead of being ignored.
            if (nColumnIndex != UpdateDeviceModel.COLIDX_UPDATE)
            {
                throw new InvalidOperationException("This cell is not editable.");
            }

            // A value that is not a bool leaves the flag unchanged, but the change notification
            // below is still raised.
            if (value is bool)
            {
                _updateInformation.UpdateDevice = (bool)value;
            }

            _model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new ArgumentOutOfRangeException("nIndex1");
        }

        #endregion
    }
}
