/*
 * Computes library icons on background threads and caches them by display name for library tree
 * nodes. Initialize splits the list into four contiguous ranges, each handled by a
 * LibraryIconProviderThread that fills its own dictionary and then reports to IconsDetermined,
 * which merges the results under _syncRoot. Until the last running thread reports, GetLibraryIcon
 * returns a placeholder and records the asking node; afterwards it serves the cache, and the
 * recorded nodes get IconAvailable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManEditor.LibraryRepository
{
  /// <summary>
  /// Records which dialog started loading; AbortIfNecessary stops threads only when called with the
  /// same value that was passed to Initialize.
  /// </summary>
  internal enum EDelayedLoadingInitiator
  {
    Undefined,
    RepositoryDialog,
    AddLibraryDialog,
    AdvancedAddLibraryDialog
  }

  /// <summary>
  /// Initial before threads start or after a reset, InProgress while any thread runs, Completed
  /// once the running count reaches zero; GetLibraryIcon consults the cache only when Completed.
  /// </summary>
  internal enum ELibraryIconProvidingState
  {
    Initial,
    InProgress,
    Completed
  }

  /// <summary>
  /// Works out icons for libraries[_iFrom.._iTo) on its own thread into a private dictionary, so
  /// workers never write to a shared collection while running.
  /// </summary>
  [DebuggerDisplay("({_iWhichThread}")]
  internal sealed class LibraryIconProviderThread
  {
    int _iWhichThread = 0;
    LibraryIconProvider _libraryIconProvider = null;
    LList<IManagedLibrary> _libraries = null;
    int _iFrom = 0;
    int _iTo = 0;
    bool _bAbort = false;

    LDictionary<string, Icon> _htIcons;
    Thread _iconInvestigatorThread;

    internal LibraryIconProviderThread(int iWhichThread, LibraryIconProvider libraryIconProvider, LList<IManagedLibrary> libraries, int iFrom, int iTo)
    {
      _iWhichThread = iWhichThread;
      _libraryIconProvider = libraryIconProvider;
      _libraries = libraries;
      _iFrom = iFrom;
      _iTo = iTo;

      _htIcons = new LDictionary<string, Icon>();

      _iconInvestigatorThread = new Thread(new ThreadStart(ThreadFunc));
    }

    internal LDictionary<string, Icon> DeterminedIcons { get { return _htIcons; } }

    static readonly Icon ICON_UNAVAILABLE_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryIconProviderThread), "PELTELOR.ElreVia.LibManEditor.Resources.UnavailableLibrary.ico");

    internal void Start()
    {
      _bAbort = false;
      _iconInvestigatorThread.Start();
    }

    internal void Abort()
    {
      _bAbort = true;
    }

    /// <summary>
    /// Stops after the current library once Abort is seen and then does not report, so an aborted
    /// thread's icons never reach the shared cache. A library whose lookup throws gets the
    /// unavailable icon; libraries with the same display name overwrite each other, and the last
    /// one wins.
    /// </summary>
    private void ThreadFunc()
    {
      for (int i = _iFrom; i < _iTo; i++)
      {
        if (0 <= i && i < _libraries.Count)
        {
          IManagedLibrary managedLibrary = _libraries[i];
          Icon icon = null;
          try
          {
            icon = Common.DetermineLibraryIcon(managedLibrary);
          }
          catch
          {
            icon = ICON_UNAVAILABLE_LIBRARY;
          }
            
          _htIcons[managedLibrary.DisplayName] = icon;
        }

        if (_bAbort)
          break;
      }

      if (!_bAbort)
        _libraryIconProvider.IconsDetermined(this);

      _iconInvestigatorThread = null;
    }
  }

  internal sealed class LibraryIconProvider
  {
    internal static readonly Icon ICON_UNKNOWN_LIBRARY_TYPE = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryIconProvider), "PELTELOR.ElreVia.LibManEditor.Resources.TryToReload.ico");

    private static readonly Icon ICON_LIBRARY = APEnvironment.Engine.ResourceManager.GetIcon(typeof(LibraryIconProvider), "PELTELOR.ElreVia.LibManEditor.Resources.ManagedLibrary.ico");

    const int COUNT_THREADS = 4;
    static LibraryIconProvider s_Instance;

    bool _bInitialized = false;
    EDelayedLoadingInitiator _eInitiator;
    ELibraryIconProvidingState _eState = ELibraryIconProvidingState.Initial;
    int _iCountThreadsRunning = 0;
    LDictionary<string, Icon> _htIcons;
    /// <summary>
    /// Both dictionaries are used as sets (value equals key): nodes waiting for IconAvailable, and
    /// threads that have not yet reported.
    /// </summary>
    LDictionary<DelayedLoadingIconSupportingAbstractTreeTableNode, object> _htNodesWithUnknownIcon;
    LDictionary<LibraryIconProviderThread, object> _htStartedThreads;
    readonly object _syncRoot = new object();

    LibraryIconProvider()
    {
      _htIcons = new LDictionary<string, Icon>();
      _htNodesWithUnknownIcon = new LDictionary<DelayedLoadingIconSupportingAbstractTreeTableNode, object>();
      _htStartedThreads = new LDictionary<LibraryIconProviderThread, object>();

      APEnvironment.ManagedLibraryMgr.Installed += OnLibraryInstalled;
    }

    internal static LibraryIconProvider Instance
    {
      get
      {
        if (s_Instance == null)
          s_Instance = new LibraryIconProvider();
        return s_Instance;
      }
    }

    /// <summary>
    /// Dropping the installed library's cached icon makes the next lookup in the Completed state
    /// determine it afresh.
    /// </summary>
    private void OnLibraryInstalled(object sender, GlobalManagedLibraryEventArgs e)
    {
      _htIcons.Remove(e.DisplayName);
    }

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

    /// <summary>
    /// Runs only once until SetInitialState clears _bInitialized. Each range gets Count / 4
    /// libraries and the last also takes the remainder: with 10 libraries the ranges are [0,2),
    /// [2,4), [4,6), [6,10); with 3, the first three are empty and the last is [0,3).
    /// </summary>
    internal void Initialize(LList<IManagedLibrary> libraries, EDelayedLoadingInitiator eInitiator)
    {
      if (!_bInitialized)
      {
        _bInitialized = true;
        _eInitiator = eInitiator;

        int iCountPerThread = libraries.Count / COUNT_THREADS;
        int iFrom = 0;
        int iTo = 0;

        lock (_syncRoot)
        {
          for (int i = 0; i < COUNT_THREADS; i++)
          {
            iTo = Math.Min(iFrom + iCountPerThread, libraries.Count);

            if (i == COUNT_THREADS - 1)
              iTo = libraries.Count;

            _iCountThreadsRunning++;

            LibraryIconProviderThread thread = new LibraryIconProviderThread(_iCountThreadsRunning, this, libraries, iFrom, iTo);

            iFrom = iTo;

            _htStartedThreads[thread] = thread;
            thread.Start();
          }

          _eState = ELibraryIconProvidingState.InProgress;
        }
      }
    }

    /// <summary>
    /// Called on each worker thread that finishes without abort. The last to report sets Completed
    /// and snapshots the waiting nodes, which are notified after the lock is released, so
    /// IconAvailable never runs while _syncRoot is held.
    /// </summary>
    internal void IconsDetermined(LibraryIconProviderThread providerThread)
    {
      LList<DelayedLoadingIconSupportingAbstractTreeTableNode> nodesToNotify = null;
      lock (_syncRoot)
      {
        _htIcons.AddRange(providerThread.DeterminedIcons);

        _iCountThreadsRunning--;

        if (_htStartedThreads.ContainsKey(providerThread))
          _htStartedThreads.Remove(providerThread);

        if (_iCountThreadsRunning == 0)
        {
          _eState = ELibraryIconProvidingState.Completed;

          nodesToNotify = new LList<DelayedLoadingIconSupportingAbstractTreeTableNode>(_htNodesWithUnknownIcon.Keys);

          _htNodesWithUnknownIcon.Clear();
        }
      }

      if (nodesToNotify != null)
      {
        foreach (DelayedLoadingIconSupportingAbstractTreeTableNode node in nodesToNotify)
          node.IconAvailable();
      }
    }

    /// <summary>
    /// A null library yields the generic library icon. When Completed, a cache miss is determined
    /// synchronously and cached if non-null. Otherwise, including a null result, the placeholder is
    /// returned and the caller is queued; it hears back only when a later run of threads completes.
    /// </summary>
    internal Icon GetLibraryIcon(IManagedLibrary library, DelayedLoadingIconSupportingAbstractTreeTableNode caller)
    {
      if (library == null) // Initial node "Installed Libraries, should show a manually defined icon"!
        return ICON_LIBRARY;

      if (ELibraryIconProvidingState.Completed == _eState)
      {
        Icon icon = null;
        if (_htIcons.TryGetValue(library.DisplayName, out icon))
          return icon;
        else
        {
          icon = Common.DetermineLibraryIcon(library);
          if (icon != null)
          {
            _htIcons[library.DisplayName] = icon;
            return icon;
          }
        }
      }
      
      if (caller != null)
        _htNodesWithUnknownIcon[caller] = caller;

      return ICON_UNKNOWN_LIBRARY_TYPE;
    }

    /// <summary>
    /// Starts one extra thread over the whole list, counted together with any still running, so
    /// Completed comes only after all have reported. While it runs, GetLibraryIcon returns the
    /// placeholder for every library.
    /// </summary>
    internal void ForceReloadIcons(LList<IManagedLibrary> libraries, LList<DelayedLoadingIconSupportingAbstractTreeTableNode> callers)
    {
      // remove from cache
      foreach (IManagedLibrary library in libraries)
      {
        string stDisplayName = library.DisplayName;
        if (_htIcons.ContainsKey(stDisplayName))
          _htIcons.Remove(stDisplayName);
      }

      // reload icons
      lock (_syncRoot)
      {
        _iCountThreadsRunning++;
        LibraryIconProviderThread thread = new LibraryIconProviderThread(_iCountThreadsRunning, this, libraries, 0, libraries.Count);
        _htStartedThreads[thread] = thread;
        thread.Start();

        if (ELibraryIconProvidingState.InProgress != _eState)
          _eState = ELibraryIconProvidingState.InProgress;

        // prepare invoking callers to update icon once it is reloaded
        foreach (DelayedLoadingIconSupportingAbstractTreeTableNode node in callers)
          _htNodesWithUnknownIcon[node] = node;
      }
    }

    /// <summary>
    /// Determines the icon on the calling thread and updates the node at once; unlike the worker
    /// threads, an exception from the lookup is not caught here.
    /// </summary>
    internal void AddLibrary(IManagedLibrary library, AbstractLibraryNode nodeToUpdate)
    {
      Icon icon = Common.DetermineLibraryIcon(library);
      _htIcons[library.DisplayName] = icon;

      if (nodeToUpdate != null)
        nodeToUpdate.IconAvailable();
    }

    /// <summary>
    /// Aborted threads never report, so the running count would not reach zero. Resetting when
    /// loading had not completed clears the counter, cache and waiting nodes, so a later Initialize
    /// starts over.
    /// </summary>
    internal void AbortIfNecessary(EDelayedLoadingInitiator eAborter)
    {
      if (_eInitiator == eAborter)
      {
        bool bThreadAborted = false;
        foreach (LibraryIconProviderThread thread in new LList<LibraryIconProviderThread>(_htStartedThreads.Keys))
        {
          thread.Abort();
          bThreadAborted = true;
        }

        _htStartedThreads.Clear();

        if (bThreadAborted &&
            ELibraryIconProvidingState.Completed != _eState)
        {
          SetInitialState();
        }
      }
    }
  }
}
