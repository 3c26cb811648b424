namespace PELTELOR.ElreVia.DeviceEditorCIP.Parameters
{
	using System.ComponentModel;
	using PELTELOR.ElreVia.DeviceObject;

    /// <summary>
    /// Provides members to load and save the parameter data model.
    /// </summary>
	public interface IParameterDataModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Uses the specified connector to load item parameter data.
		/// </summary>
		/// <param name="con">The connector to load data.</param>
		void LoadData( PELTELOR.ElreVia.DeviceObject.IConnector con);

		/// <summary>
		/// Uses the specified connector to save item parameter data.
		/// </summary>
		/// <param name="con">The connector to save data.</param>
		void SaveData( PELTELOR.ElreVia.DeviceObject.IConnector con);

		/// <summary>
		/// Checks if a reload is needed.
		/// This method is used to check for device updates in the parameter list views.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">An event arguments: ParameterChangedEventArgs.</param>
		bool CheckReload(object sender, ParameterChangedEventArgs e);
	}
}
