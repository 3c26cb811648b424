/*
 * Provides the FDT settings page under the Device option root. It supplies the page's name,
 * description and icons, creates an FdtOptionControl, and delegates saving to that control, which
 * returns a message and the failing control through the ref parameters.
 */
using System.Windows.Forms;
using System.Drawing;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.FdtIntegration
{
	#region FdtOptionEditor class

	//---Class FdtOptionEditor-------------------------------------------------------------------------------
	[TypeGuidAttribute("{555125A3-AB0E-4783-8155-864625DD8CA9}")]
	public class FdtOptionEditor : IOptionEditor
	{
		#region Implementation_of_IOptionEditor

		public OptionRoot OptionRoot
		{
			get { return OptionRoot.Device; }
		}

		/// <summary>
		/// Both icon properties load the same embedded resource through the engine's resource
		/// manager, looked up relative to this type.
		/// </summary>
		public Icon LargeIcon
		{
			get { return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.FdtIntegration.Resources.Fdt_Small.ico"); }
		}
		
		public string Description
		{
			get { return Strings.OptionEditor_Description; }
		}

		public string Name
		{
			get { return Strings.OptionEditor_Name; }
		}

		public Control CreateControl()
		{
			return new FdtOptionControl();
		}

		public Icon SmallIcon
		{
			get { return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.FdtIntegration.Resources.Fdt_Small.ico"); }
		}
		
		public bool Save(Control control, ref string stMessage, ref Control failedControl)
		{
			// The cast expects the control that CreateControl returned; any other type throws
			// InvalidCastException.
			return ((FdtOptionControl) control).Save(ref stMessage, ref failedControl);
		}
		#endregion end of statements about option editor
	}
	#endregion
}
