using System.Collections.Generic;
using System;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Interface for the LibraryDownload view. This interface is implemented by the presenter / controller of the view.
	/// See <see cref="LibraryDownloadView">Editor class</see>	for more information.
	/// </summary>
	internal interface ILibraryDownloadViewListener
	{
		/// <summary>
		/// Called to initialize the view.
		/// </summary>
		/// <param name="unavailableLibraries">Referenced but unavailable libraries.</param>
		/// <param name="iProjectHandle">Current project, used for evaluation of compatible library versions.</param>
		/// <param name="gdLibManObject">If relevant: the library manager whose references libraries should be downloaded. The Guid.Empty indicated no single manager is involved and targets in all referenced managers must be considered.</param>
		void Initialize(IEnumerable<ILibraryDownloadItem> unavailableLibraries, Int32 iProjectHandle, Guid gdLibManObject);

		/// <summary>
		/// Called to determine whether a node is marked for download.
		/// </summary>
		/// <param name="node">The tree node.</param>
		/// <returns>Is the tree node selected (item is marked for download)?</returns>
		bool IsSelected(LibraryDownloadNode node);

		/// <summary>
		/// Marks or unmarks nodes for download.
		/// </summary>
		/// <param name="nodes">The tree node.</param>
		/// <param name="bSelected">Item is marked for download?</param>
		void SetSelected(IEnumerable<LibraryDownloadNode> nodes, bool bSelected);

		/// <summary>
		/// Download the missing libraries identified by a certain status.
		/// </summary>
		void DownloadMissingLibraries();

		/// <summary>
		/// This functions gets called when the state of download of a library got changed.
		/// </summary>
		void DownloadStateChanged(LibraryDownloadNode node);
		
		/// <summary>
		/// Cancels the download, mostly called when the editor is closed
		/// </summary>
		void CancelDownload();

		/// <summary>
		/// Deletes local library versions.
		/// </summary>
		void Uninstall();

		/// <summary>
		/// Inform presentation layer that the presentation layer (view) was destroyed.
		/// </summary>
		void PresentationLayerDestroyed();
	} //ILibraryDownloadViewListener
}//namespace
