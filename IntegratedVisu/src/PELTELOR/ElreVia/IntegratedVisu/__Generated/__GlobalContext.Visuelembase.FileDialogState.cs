// The element base library's holder field FileDialogState with its flag IsRegistered: the dialog manager
// (visuelembase/FbDialogManager.cs, RegisterDialog) sets it when the dialog named "FileOpenSave" is registered.
// No line reads it or gives it another value; it is created with the holder, false at start.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class FileDialogState
	{
		public bool IsRegistered;
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FileDialogState FileDialogState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FileDialogState();
		}
	}
}
