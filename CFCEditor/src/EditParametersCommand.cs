namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>Edits the parameters of the selected box of the focused CFC editor (the box's parameters button).</summary>
	internal class EditParametersCommand
	{
		/// <summary>No arguments are needed; null when the focused editor cannot edit parameters now.</summary>
		public string[] CreateBatchArguments()
		{
			CFCEditor editor = Common.FocusedCFCEditor;
			return editor != null && editor.CanEditParameters ? new string[0] : null;
		}

		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null)
				return;
			CFCEditor editor = Common.FocusedCFCEditor;
			if (editor != null && editor.CanEditParameters)
				editor.EditParameters();
		}
	}
}
