using PELTELOR.ElreVia.Core.Options;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Option editor for CFC Editor
	/// </summary>
	[TypeGuid("{81F76C90-BDAD-4f44-A345-2C4EB9A3AA68}")]
	public class OptionEditor: IOptionEditor
	{
		/// <summary>
		/// Gets the option root.
		/// </summary>
		/// <value>The option root.</value>
		public OptionRoot OptionRoot { get { return OptionRoot.User; } }
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get { return Strings.OptionEditor_Name; } }
		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get { return Strings.OptionEditor_Description; } }
		/// <summary>
		/// Gets the small icon.
		/// </summary>
		/// <value>The small icon.</value>
		public Icon SmallIcon { get { return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.CFCSmall.ico"); } }
		/// <summary>
		/// Gets the large icon.
		/// </summary>
		/// <value>The large icon.</value>
		public Icon LargeIcon { get { return SmallIcon; } }
		/// <summary>
		/// Creates the control.
		/// </summary>
		/// <returns>Control.</returns>
		public Control CreateControl()
		{
			// Each call returns a new control. Save casts the control it receives back to
			// OptionControl, so it must be one created here.
			return new OptionControl();
		}
		/// <summary>
		/// Saves the specified control.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="stMessage">The st message.</param>
		/// <param name="failedControl">The failed control.</param>
		/// <returns>Always <c>true</c>.</returns>
		public bool Save(Control control, ref string stMessage, ref Control failedControl)
		{
			((OptionControl)control).Save();
			// Saving never reports a failure: stMessage and failedControl are left unchanged, and
			// any out-of-range scale or fit method was already blocked by the controls.
			return true;
		}
	}
}
