namespace PELTELOR.ElreVia.DeviceEditorCIP.Ctrl
{
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;

	/// <summary>
	/// Saves and loads the parameters of a control group.
	/// </summary>
	public interface IControlGroup
	{
		/// <summary>
		/// Saves the parameters to the connector.
		/// </summary>
		/// <param name="con">The connector to save to.</param>
		void SaveParameter(IConnector con);
		/// <summary>
		/// Loads the parameters from the connector.
		/// </summary>
		/// <param name="con">The connector to load from.</param>
		void LoadParameter(IConnector con);

	}
}
