/*
 * Dialog listing update information in a tree-table view, with Update closing as OK and Cancel as
 * Cancel. The view has no model until UpdateInfo is set, which builds a new UpdateDeviceModel.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	using System.Windows.Forms;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.Utilities;
    using PELTELOR.ElreVia.DeviceEditorCIP.UpdateDevice;

	public partial class UpdateDeviceForm : Form
	{
		LList<UpdateInformation> _UpdateInfo;

		public UpdateDeviceForm()
		{
			InitializeComponent();
		}

		public LList<UpdateInformation> UpdateInfo
		{
			get 
			{ 
				return this._UpdateInfo; 
			}
			set 
			{ 
				_UpdateInfo = value;
				_UpdateDeviceView.Model = new UpdateDeviceModel(this._UpdateInfo);
			}
		}
	}
}
