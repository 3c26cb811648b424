/*
 * Caches library icons keyed by display name and fills the cache on background threads, so trees
 * can show a placeholder first. Initialize splits the library list across four
 * LibraryIconProviderThread workers. Each worker reports back through IconsDetermined, which
 * merges its icons; once the running count reaches zero it marks the state Completed and calls
 * IconAvailable on every waiting node. GetLibraryIcon answers from the cache only after
 * completion; otherwise it registers the calling node and returns the placeholder icon.
 * ForceReloadIcons, AddLibrary and the Installed handler refresh single entries, and
 * AbortIfNecessary stops the workers and resets the state when the initiator that started them
 * asks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using _3S.ElreVia;
using _3S.ElreVia.Core;
using _3S.ElreVia.Core.LanguageModel;
using _3S.ElreVia.Core.Object;
using _3S.ElreVia.Core.Application;
using _3S.ElreVia.Core.Controls;
using _3S.ElreVia.Core.Document;
using _3S.ElreVia.DeviceObject;
using _3S.ElreVia.WinControl;
using _3S.ElreVia.Utilities;
using _3S.ElreVia.Controls.Controls;
using _3S.ElreVia.OptionStorage;
using _3S.ElreVia.ApplicationComposer;
using _3S.ElreVia.POUImage;
using _3S.ElreVia.VisualElemRepository;
using _3S.ElreVia.PlcLogicObject;
using _3S.ElreVia.LibManEditor.Settings;
using _3S.ElreVia.ExternalFileObject;
using _3S.ElreVia.SecurityWin;

using _3S.ElreVia.LibManEditor.LibraryManagement;
using _3S.ElreVia.LibManEditor.Visualization;
using _3S.ElreVia.LibManEditor.LanguageModelMgt;
using _3S.ElreVia.LibManObject;
using _3S.ElreVia.ProjectInfoObject;


namespace _3S.ElreVia.LibManEditor.LibraryRepository
{
	internal sealed class LibraryIconProvider
	{
		#region private fields
		private const int COUNT_THREADS = 4;

		/// <summary>
		/// The shared instance is created lazily by Instance; the constructor subscribes it to the
		/// library manager's Installed event.
		/// </summary>
		private static LibraryIconProvider s_Instance;
		private bool _bInitialized;
		private EDelayedLoadingInitiator _eInitiator;
		private ELibraryIconProvidingState _eState;
		/// <summary>
		/// Counts workers that have been started but have not yet reported through IconsDetermined;
		/// its value after each increment also serves as the id of the new worker.
		/// </summary>
		private int _iCountThreadsRunning;
		private object _lockIcons = new object();
		private LDictionary<string, Icon> _htIcons;
		/// <summary>
		/// Used as a set: key and value are the same object, as in _htStartedThreads.
		/// </summary>
		private LDictionary<DelayedLoadingIconSupportingAbstractTreeTableNode, object> _htNodesWithUnknownIcon;
		private LDictionary<LibraryIconProviderThread, object> _htStartedThreads;
		#endregion // private fields

		#region construction and destruction
		private LibraryIconProvider()
		{
			_htIcons = new LDictionary<string, Icon>();
			_htNodesWithUnknownIcon = new LDictionary<DelayedLoadingIconSupportingAbstractTreeTableNode, object>();
			_htStartedThreads = new LDictionary<LibraryIconProviderThread, object>();

			((IManagedLibraryManager8)APEnvironment.ManagedLibraryMgr).Installed += OnLibraryInstalled;
		}
		#endregion // constrcution and destruction

		#region internal static Properties
		internal static LibraryIconProvider Instance
		{
			get
			{
				if (s_Instance == null)
				{
					s_Instance = new LibraryIconProvider();
				}
				return s_Instance;
			}
		}
		#endregion // internal static Properties
		/// <summary>
		/// Drops the cached icon of a newly installed library, so the next GetLibraryIcon after
		/// completion determines that icon again directly.
		/// </summary>
		private void OnLibraryInstalled(Object sender, GlobalManagedLibraryEventArgs e)
        {
			lock (_lockIcons)
            {
				_htIcons.Remove(e.DisplayName);
			}
		}


		#region private methods
		/// <summary>
		/// Clears all state, including the cached icons, and resets _bInitialized so that a later
		/// Initialize starts workers again.
		/// </summary>
		private void SetInitialState()
		{
			_bInitialized = false;
			_eInitiator = EDelayedLoadingInitiator.Undefined;
			_eState = ELibraryIconProvidingState.Initial;
			_iCountThreadsRunning = 0;
			_htIcons.Clear();
			_htNodesWithUnknownIcon.Clear();
			_htStartedThreads.Clear();
		}
		#endregion // private methods

		#region internal methods
		internal void Initialize(
			LList<IManagedLibrary> libraries,
			EDelayedLoadingInitiator eInitiator)
		{
			// Runs only once until SetInitialState resets the flag; later calls are ignored, even
			// when they pass other libraries.
			if (!_bInitialized)
			{
				_bInitialized = true;
				_eInitiator = eInitiator;
				// Integer division, and the last worker takes the remainder. With 10 libraries the
				// part size is 2 and the ranges are [0,2), [2,4), [4,6) and [6,10). With 3
				// libraries the part size is 0, so the first three ranges are empty and the last
				// covers [0,3); each still counts as a running worker.
				int iPartSize = libraries.Count / COUNT_THREADS;
				int iStartIndex = 0;
				int iEndIndex = 0;
				_eState = ELibraryIconProvidingState.InProgress;
				// The lock covers the whole loop, so a worker that finishes early waits in
				// IconsDetermined until all four are counted, and the count cannot reach zero too
				// soon.
				lock (_lockIcons)
				for (int i = 0; i < COUNT_THREADS; ++i)
				{
					iEndIndex = Math.Min(
						iStartIndex + iPartSize,
						libraries.Count);
					if (i == COUNT_THREADS - 1)
					{
						iEndIndex = libraries.Count;
					}
					++_iCountThreadsRunning;
					LibraryIconProviderThread thread = new
						LibraryIconProviderThread(
							_iCountThreadsRunning,
							this,
							libraries,
							iStartIndex,
							iEndIndex);
					iStartIndex = iEndIndex;
					_htStartedThreads[thread] = thread;
					thread.Start();
				}
			}
		}

		/// <summary>
		/// Called by a worker when it is done. Nodes are notified only after the lock is released,
		/// so IconAvailable runs without holding _lockIcons.
		/// </summary>
		internal void IconsDetermined(
			LibraryIconProviderThread providerThread)
		{
			LList<DelayedLoadingIconSupportingAbstractTreeTableNode> nodesToNotify = null;
			lock (_lockIcons)
			{
				_htIcons.AddRange(providerThread.DeterminedIcons);
				--_iCountThreadsRunning;
				if (_htStartedThreads.ContainsKey(providerThread))
				{
					_htStartedThreads.Remove(providerThread);
				}
				if (0 == _iCountThreadsRunning)
				{
					_eState = ELibraryIconProvidingState.Completed;
					nodesToNotify = new LList<DelayedLoadingIconSupportingAbstractTreeTableNode>(
						_htNodesWithUnknownIcon.Keys);
					_htNodesWithUnknownIcon.Clear();
				}
			}
			if (nodesToNotify != null)
			{
				foreach (DelayedLoadingIconSupportingAbstractTreeTableNode node in nodesToNotify)
				{
					node.IconAvailable();
				}
			}
		}

		internal Icon GetLibraryIcon(
		   IManagedLibrary library,
		   DelayedLoadingIconSupportingAbstractTreeTableNode caller)
		{
			// A null library gets the plain library icon and is never registered as waiting.
			if (library == null)
			{
				return ICON_LIBRARY;
			}
			// Before completion every call falls through to the placeholder.
			if (ELibraryIconProvidingState.Completed == _eState)
			{
				// already provided
				Icon iconDetermined = null;
				if (_htIcons.TryGetValue(library.DisplayName, out iconDetermined))
				{
					return iconDetermined;
				}
				//now we are not up-to-date with _htIcons -> take the direct way to avoid outdated images
				iconDetermined = Common.DetermineLibraryIcon(library);
				if (iconDetermined != null)
				{
					_htIcons[library.DisplayName] = iconDetermined;
					return iconDetermined;
				}
			}
			// The caller is remembered and receives IconAvailable the next time the running count
			// reaches zero in IconsDetermined; the returned placeholder marks that a real icon
			// will follow.
			if (caller != null)
			{
				_htNodesWithUnknownIcon[caller] = caller;
			}
			return ICON_UNKNOWN_LIBRARY_TYPE; // this is just an indicator that another image will follow
		}

		/// <summary>
		/// Drops the cached icons of the given libraries, then starts one extra worker over the
		/// whole list. Setting the state back to InProgress makes GetLibraryIcon return the
		/// placeholder for every library until that worker reports, and the given callers are
		/// registered so they are notified then.
		/// </summary>
		internal void ForceReloadIcons(
			LList<IManagedLibrary> libraries,
			LList<DelayedLoadingIconSupportingAbstractTreeTableNode> callers)
		{
			lock (_lockIcons)
			{
				foreach (IManagedLibrary library in libraries)
				{
                    string key = library.DisplayName;
                    if (_htIcons.ContainsKey(key))
                    {
                       _htIcons.Remove(key);
                    }
				}
			}
			lock (_lockIcons)
			{
				++_iCountThreadsRunning;
				LibraryIconProviderThread thread = new
					LibraryIconProviderThread(
						_iCountThreadsRunning,
						this,
						libraries,
						0,
						libraries.Count);
				_htStartedThreads[thread] = thread;
				if (ELibraryIconProvidingState.InProgress != _eState)
				{
					_eState = ELibraryIconProvidingState.InProgress;
				}
				foreach (DelayedLoadingIconSupportingAbstractTreeTableNode node
					in callers)
				{
					_htNodesWithUnknownIcon[node] = node;
				}
				thread.Start();
			}
		}

		/// <summary>
		/// Determines the icon synchronously on the calling thread, caches it and notifies the node
		/// at once; no worker is involved.
		/// </summary>
		internal void AddLibrary(IManagedLibrary library, AbstractLibraryNode nodeToUpdate)
        {
			Icon icon = Common.DetermineLibraryIcon(library);
			lock (_lockIcons)
			{
				_htIcons[library.DisplayName] = icon;
			}
			if (nodeToUpdate != null)
			{
				nodeToUpdate.IconAvailable();
			}
		}
		
		/// <summary>
		/// Only the initiator that started Initialize can abort. All listed workers are aborted and
		/// forgotten. If any were listed and loading was not complete, the provider returns to its
		/// initial state, which also clears the cache and allows Initialize to run again.
		/// </summary>
		internal void AbortIfNecessary(EDelayedLoadingInitiator eAborter)
		{
			if (_eInitiator == eAborter)
			{ 
				bool bAborted = false;
				foreach (LibraryIconProviderThread thread in
					new LList<LibraryIconProviderThread>(_htStartedThreads.Keys))
				{
					thread.Abort();
					bAborted = true;
				}
				_htStartedThreads.Clear();
				if (bAborted && ELibraryIconProvidingState.Completed != _eState)
				{
					SetInitialState();
				}
			}
		}
		#endregion // internal methods

		#region icons
		/// <summary>
		/// Both icons are loaded once, when the type is initialized.
		/// </summary>
		internal static readonly Icon ICON_UNKNOWN_LIBRARY_TYPE = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryIconProvider), "_3S.ElreVia.LibManEditor.Resources.TryToReload.ico");
		private static readonly Icon ICON_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryIconProvider), "_3S.ElreVia.LibManEditor.Resources.ManagedLibrary.ico");
		#endregion // icons
	}
}
