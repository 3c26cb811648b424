namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    using PELTELOR.ElreVia.DeviceObject;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Base class for editor data models, which are intended to load/save ParameterSet and provide MVVM partner methods
    /// </summary>
    /// <remarks>
    /// It's setting the standard for DeviceEditor datamodels, if no other interfaces is iplemented by the editor data model
    /// </remarks>
    public abstract class AbstractViewModel : IParameterDataModel, INotifyPropertyChanged
    {
        #region IParameterDataModel
        /// <summary>
        /// Loads device pramaeters from the ParameterSet of a connector to the data model
        /// </summary>
        /// <remarks>Connector may be simulation or configuration</remarks>
        public abstract void LoadData(IConnector con);

        /// <summary>
        /// Saves the values from data model to the ParameterSet of the connector
        /// </summary>
        /// <remarks>The connector must be a configuration connector (not a simulation connector) with writable paramterset</remarks>
        public abstract void SaveData(IConnector con);
        #endregion

        #region Change notification
        /// <summary>
        /// UpdateHandler subscribes to this event to mark the model dirty. Every property setter
        /// that raises it therefore counts as a user edit, unless a load is in progress. Raise it
        /// only after the backing field has been assigned.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies Clients of the datamodel about a change of one value (property) accordingly the MVVM standard
        /// </summary>
        /// <param name="info">Sernsitive to case-insensitive property name</param>
        protected void NotifyPropertyChanged(String info)
        {
            // No handler is attached until an UpdateHandler or a binding subscribes, and raising
            // the event is a no-op until then. The name passed must exactly match the property
            // name, because bindings look up the property by this name.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        /// <summary>
        /// When overridden checks if parameter of the received event has impact on the model values.
        /// If it so the derived view model class will reload data from the new parameters.
        /// </summary>
        /// <param name="e">Parameter change event args communicated fromthe device editor parameterset</param>
        /// <param name="sender">The sender, communicated fromthe device editor parameterset</param>
        /// <remarks>
        /// This method has to be overridden in every derived view model class. To avoid updates because of irrelevant parameter
        /// changes.
        /// </remarks>
        public virtual bool CheckReload(Object sender, ParameterChangedEventArgs e)
        {
            // in every AbstractViewModel implementation where it is skipped to override this method,
            // reloading is done unconditonally
            return true;  
        }
    }
}
