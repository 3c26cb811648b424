/*
 * Two contracts: a model that loads and saves parameter data through a connector and raises
 * property-change notifications, and a converter from an object to a target type.
 */
using System;
using System.ComponentModel;

using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    public interface IParameterDataModel: INotifyPropertyChanged
    {
    	void LoadData( IConnector con);
    	void SaveData( IConnector con);
        bool CheckReload( object sender, ParameterChangedEventArgs e);
    }
    
    public interface IPropertyConverter
    {
    	 object ConvertTo(object obj, Type type);
    }
}
