namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Interface for the model used for the version selection dialog. Must be implemented by the dialog.
	/// </summary>
	internal interface IUndefinedPlaceholderVersionSelectionModelListener
	{
		/// <summary>
		/// Sets a message to be shown in the dialog.
		/// </summary>
		/// <param name="stHint">The message.</param>
		void SetHint(string stHint);

		/// <summary>
		/// Sets the data model.
		/// </summary>
		/// <param name="tableModel">The data model.</param>
		void SetTableModel(PromptResolveModel tableModel);

		/// <summary>
		/// Represents: _dataTable.EndEdit() on dispose
		/// </summary>
		void EndEdit();
	} //interface IUndefinedPlaceholderVersionSelectionModelListener
}//namespace
