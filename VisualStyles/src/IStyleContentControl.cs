using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Windows Forms host for an IStyleContentModel; the model is attached through SetModel before
	/// the control is shown.
	/// </summary>
	[ReleasedInterface]
	public interface IStyleContentControl
	{
		void SetModel(IStyleContentModel model);

		/// <summary>
		/// The control to embed in the host view.
		/// </summary>
		Control Control { get; }

		/// <summary>
		/// Specifies if a standard command is supported by the control
		/// </summary>
		/// <param name="commandGuid">The command id</param>
		/// <returns>True if standard EDIT dispatcher is allowed to call <see cref="ExecuteStandardCommand"/> for the given command</returns>
		bool CanExecuteStandardCommand(Guid commandGuid);

		/// <summary>
		/// Executes the given command on the contained control - i.e. like Copy or Paste.
		/// The command is called by the core to reflect the commands to external views edit menu, when this control is active.
		/// </summary>
		/// <param name="commandGuid">The command id</param>
		void ExecuteStandardCommand(Guid commandGuid);
	}
}
