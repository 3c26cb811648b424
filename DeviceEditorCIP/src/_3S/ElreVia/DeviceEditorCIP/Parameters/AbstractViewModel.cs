/*
 * Base class for parameter view models. Subclasses load from and save to an IConnector and raise
 * PropertyChanged through NotifyPropertyChanged, which stays silent while EnableEvents is false;
 * it starts as true. CheckReload returns true by default, so every parameter change asks for a
 * reload unless a subclass narrows it.
 */
using System.ComponentModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Parameters
{
    public abstract class AbstractViewModel : INotifyPropertyChanged, IParameterDataModel
    {
        public abstract void LoadData(IConnector con);
        public abstract void SaveData(IConnector con);

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            // No event is raised when there is no subscriber or while EnableEvents is switched
            // off.
            if (PropertyChanged != null && EnableEvents)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual bool CheckReload(object sender, ParameterChangedEventArgs e)
        {
            return true;
        }

        public bool EnableEvents
        {
            get { return _bEnableEvents; }
            set { _bEnableEvents = value; }
        }
        bool _bEnableEvents = true;
    }

}
