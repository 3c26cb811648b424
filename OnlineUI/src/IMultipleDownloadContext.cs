using System;

namespace PELTELOR.ElreVia.OnlineUI
{
	/// <summary>
	/// Represents the global settings of a multiple download operation.
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute()]
	public interface IMultipleDownloadContext
	{
		/// <summary>
		/// Applications taking part in the combined download, identified by Guid.
		/// </summary>
		Guid[] Applications{get;}
		IMultipleDownloadExtension[] Extensions{get;}
		bool InitPersistentVars{get;}
		bool DeleteOldApps{get;}
		bool StartAllApps{get;}
		bool ThrowIfAborted{get;}
		bool OmitResultDialog{get;}
		/// <summary>
		/// Only meaningful here; tells whether an online change is skipped, attempted or required.
		/// </summary>
		OnlineChangeOption OnlineChange{get;}
	}
}
