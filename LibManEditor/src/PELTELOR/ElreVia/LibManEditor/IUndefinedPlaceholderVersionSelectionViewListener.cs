using PELTELOR.ElreVia.LibManObject;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Interface for the version selection dialog. This interface is implemented by the initializer / controller of the dialog.
	/// </summary>
	internal interface IUndefinedPlaceholderVersionSelectionViewListener
	{
		/// <summary>
		/// Informs that a new version is available in a local library repository.
		/// This function is called by a background thread that looks for local library versions when the dialog is open.
		/// The function returns true when the user accepted changing the versions of the current dialog to the
		/// newer one.
		/// </summary>
		/// <param name="bAutomaticUpdate">Signals whether the update of resolutions should be automatic.</param>
		/// <returns>True if user accepted to update to the newly downloaded version.</returns>
		bool NewVersionAvailable(bool bAutomaticUpdate);

		/// <summary>
		/// Called to fill the dialog GUI.
		/// </summary>
		void Initialize();

		/// <summary>
		/// Saves the changes of the disposable node in the placeholder resolution manager.
		/// </summary>
		void Save();

		/// <summary>
		/// Changes all placeholders resolution to the latest versions of all among local and remote libraries. Automatic update flag is not depended.
		/// </summary>
		Dictionary<string, string> SetAllItemsToNewestVersion();
	} //interface IUndefinedPlaceholderVersionSelectionViewListener
}//namespace
