using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor.LibraryRepository
{
	/// <summary>
	/// Lading of details of repository items can be requested by various dialogs. However,
	/// all of them rely on a central platform to get those details, therefore their life time must be controlled. 
	/// </summary>
	internal enum EDelayedLoadingInitiator
	{
		/// <summary>
		/// Values are implicit: Undefined is 0, and inserting a member renumbers all the members
		/// after it.
		/// </summary>
		Undefined,
		RepositoryDialog, 
		AddLibraryDialog, 
		AdvancedAddLibraryDialog
	} //EDelayedLoadingInitiator

	/// <summary>
	/// Icons of library can be asked for multiple; but only one progress indicator shall be visible at the same time.
	/// It shall always be visible as long as one library icon is currently provided and within the global scope. 
	/// </summary>
	internal enum ELibraryIconProvidingState
	{
		/// <summary>
		/// Initial is implicitly 0, so a new state starts there. The states follow one another in
		/// declaration order.
		/// </summary>
		Initial,
		InProgress,
		Completed
	} //enum ELibraryIconProvidingState	
}//namespace
