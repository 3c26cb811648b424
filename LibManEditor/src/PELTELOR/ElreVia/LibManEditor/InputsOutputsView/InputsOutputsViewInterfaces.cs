using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LibManEditor.InputsOutputsView
{
	/// <summary>
	/// Parts of the inputs/outputs view whose state can be changed by the controller.
	/// </summary>
	public enum EEditorPosition
	{
		/// <summary>
		/// This enum is separate from the editor-part enum of the same name in the enclosing
		/// namespace, and inside this namespace it is found first. Undefined is the zero default.
		/// </summary>
		Undefined = 0,
		Hint = 1
	} //EEditorPosition

	/// <summary>
	/// Interface implemented by the inputs/outputs view to receive updates from the controller.
	/// </summary>
	internal interface IInputsOutputsModelListener
	{
		/// <summary>
		/// Shows or hides a part of the view.
		/// </summary>
		void SetVisible(EEditorPosition eEditorPosition, bool bVisible);

		/// <summary>
		/// Sets the content of the caption.
		/// </summary>
		void SetCaption(ILinkLabelControlContentProvider captionContentProvider);

		/// <summary>
		/// Sets the hint text.
		/// </summary>
		void SetHint(string stHint);

		/// <summary>
		/// Sets the table model.
		/// </summary>
		void SetTableModel(InputsOutputsTreeTableModel tableModel);

		/// <summary>
		/// Selects and focuses the given node. Returns the focused control or null.
		/// </summary>
		Control FocusNode(ITreeTableNode node);
	} //interface IInputsOutputsModelListener

	/// <summary>
	/// Interface implemented by the controller of the inputs/outputs view.
	/// </summary>
	internal interface IInputsOutputsViewListener
	{
		/// <summary>
		/// Fills the view with the variables of the given signature or property.
		/// </summary>
		void Initialize(SignatureOrPropertyInfo signOrPropInfo, string variableToSelect, Guid appGuid, out Control variableControlToFocus);

		/// <summary>
		/// Write-only; the view forwards its Navigator to the controller through this.
		/// </summary>
		INavigator Navigator
		{ set; }
	} //interface IInputsOutputsViewListener

	/// <summary>
	/// Navigates to a signature.
	/// </summary>
	internal interface INavigator
	{
		void NavigateTo(ISignature sign);
	} //interface INavigator
}//namespace
