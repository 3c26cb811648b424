/*
 * Base class for parameter view models. Subclasses load and save their data through a connector
 * and raise property-change notifications through NotifyPropertyChanged. While EnableEvents is
 * false, those notifications are suppressed during a data update.
 */
using System.ComponentModel;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    public abstract class AbstractViewModel : IParameterDataModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts true, so notifications flow until a caller turns them off.
        /// </summary>
        private bool _bEnableEvents = true;

        #region IParameterDataModel Members

        public abstract void LoadData(IConnector con);

        public abstract void SaveData(IConnector con);

        #endregion // IParameterDataModel Members

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            // Suppressed changes are dropped, not queued, so setting EnableEvents back to true
            // does not replay them.
            if (PropertyChanged != null && EnableEvents == true)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion // INotifyPropertyChanged

        /// <summary>
        /// Check if reload of Data is neccesary.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ParameterChangedEventArgs</param>
        /// <returns>true by default!</returns>
        public virtual bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            // With no override, every parameter change asks for a reload; subclasses can override
            // this to filter on the event arguments.
            return true;
        }


        /// <summary>
        /// To stop the Binding Events while a Data Update
        /// </summary>
        public bool EnableEvents
        {
            get
            {
                return this._bEnableEvents;
            }
            set
            {
                this._bEnableEvents = value;
            }
        }
    }
}
