using System.ComponentModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// A page's model: loads from and saves to a connector's parameters, and tells whether a
    /// changed parameter needs it to load again.
    /// </summary>
    public interface IParameterDataModel : INotifyPropertyChanged
    {
        void LoadData(IConnector con);
        void SaveData(IConnector con);
        bool CheckReload(object sender, ParameterChangedEventArgs e);
    }
}
