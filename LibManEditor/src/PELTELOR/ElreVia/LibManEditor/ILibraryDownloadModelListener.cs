using System;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Interface for LibraryDownloadModels. A model implements this interface to get model updates.
	/// This is done automatically by the editor when a model is registered. 
	/// See <see cref="LibraryDownloadView">Editor class</see>	for more information.
	/// </summary>
	internal interface ILibraryDownloadModelListener
	{
		/// <summary>
		/// Called by the controller to set the table model.
		/// </summary>
		/// <param name="tableModel">The table model.</param>
		void SetTableModel(LibraryDownloadTreeModel tableModel);

		/// <summary>
		/// Called by the presenter to indicate enabling or disabling of parts of the eidtor.
		/// </summary>
		/// <param name="eEditorPosition">The editor part to be enabled or disabled.</param>
		/// <param name="bEnable">Enabling or disabling.</param>
		void SetEnabled(EEditorPosition eEditorPosition, bool bEnable);

		/// <summary>
		/// Called by the presenter to indicate whether parts of the eidtor are visible.
		/// </summary>
		/// <param name="eEditorPosition">The editor part with the visibility that should be changed.</param>
		/// <param name="bVisible">Is it visible or not.</param>
		void SetVisible(EEditorPosition eEditorPosition, bool bVisible);

		/// <summary>
		/// Called by the presenter of long running task out of the editor to show the progress in a progress indicator.
		/// </summary>
		/// <param name="iProgress">Progress 0-100</param>
		void TaskProgress(int iProgress);

		/// <summary>
		/// Similar to TaskProgress(int iProgress) but allows to customize the range of the progress indicator.
		/// </summary>
		/// <param name="iValue">Value in the given range</param>
		/// <param name="iMinimum">Minimum range</param>
		/// <param name="iMaximum">Maximum range</param>
		void TaskProgress(int iValue, int iMinimum, int iMaximum);

		/// <summary>
		/// Called to ensure a node in the tree table view control is visible.
		/// </summary>
		void EnsureVisible(ITreeTableNode node);
	} //ILibraryDownloadModelListener
}//namespace
