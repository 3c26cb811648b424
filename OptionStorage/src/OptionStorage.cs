using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using System.Diagnostics;
using System.Threading;

namespace PELTELOR.ElreVia.OptionStorage
{
  /// <summary>
  /// Option storage.
  /// </summary>
  [SystemInterface("PELTELOR.ElreVia.Core.Options.IOptionStorage")]
  [TypeGuid("{E34814C3-777F-43da-9828-BD1014776EB8}")]
  public class OptionStorage : IOptionStorage5
  {
    /// <summary>
    /// The root key for project specific settings.
    /// </summary>
    internal const string PROJECT_ROOT = "<ProjectRoot>";
    /// <summary>
    /// The root key for default project specific settings.
    /// </summary>
    private const string PROJECT_DEFAULTS_ROOT = "<ProjectDefaultsRoot>";
    /// <summary>
    /// The root key for machine specific settings.
    /// </summary>
    private const string MACHINE_ROOT = "<MachineRoot>";
    /// <summary>
    /// The root key for machine specific project settings.
    /// </summary>
    private const string MACHINE_PROJECT_ROOT = "<MachineProjectRoot>";
    /// <summary>
    /// The root key for user specific settings.
    /// </summary>
    private const string USER_ROOT = "<UserRoot>";
    /// <summary>
    /// The root key for user specific project settings.
    /// </summary>
    private const string USER_PROJECT_ROOT = "<UserProjectRoot>";
    private OptionKey _projectRoot;
    private OptionKey _projectDefaultsRoot;
    private OptionKey _machineRoot;
    private OptionKey _machineProjectRoot;
    private OptionKey _userRoot;
    private OptionKey _userProjectRoot;
    private bool _bEditorsInitialized;
    private IOptionEditor[] _projectEditors;
    private IOptionEditor[] _projectDefaultsEditors;
    private IOptionEditor[] _machineEditors;
    private IOptionEditor[] _machineProjectEditors;
    private IOptionEditor[] _userEditors;
    private IOptionEditor[] _userProjectEditors;
    private int _nBeginUpdate;
    private IEnumerable<IExportableOption> _exportableOptions;
    private WeakMulticastDelegate _ehOptionCreated;
    private WeakMulticastDelegate _ehOptionChanged;
    private WeakMulticastDelegate _ehOptionDeleted;
    private WeakMulticastDelegate _ehOptionStorageMerging;
    private WeakMulticastDelegate _ehOptionStorageMerged;
    private WeakMulticastDelegate _ehOptionMerging;
    private WeakMulticastDelegate _ehOptionMerged;
    private LHashSet<IOptionKey> _queuedCreated = new LHashSet<IOptionKey>();
    private LHashSet<IOptionKey> _queuedChanged = new LHashSet<IOptionKey>();
    private LHashSet<IOptionKey> _queuedDeleted = new LHashSet<IOptionKey>();
    private LiveOptionHandler _liveOptionHandler = new LiveOptionHandler();
    /// <summary>
    /// This lock only orders threads inside this process. Other instances are kept apart by the
    /// file share modes and the retry loops. ReaderWriterLockSlim created this way does not allow
    /// recursion, so code run under it must not reenter OpenLiveSubKey or WriteKeyToFile on the
    /// same thread.
    /// </summary>
    private ReaderWriterLockSlim _liveAccessLock = new ReaderWriterLockSlim();
    /// <summary>
    /// The attempt counter runs from 0 to MAXRETRIES, so there are up to 4 attempts with 3 sleeps
    /// of 250 ms, about 750 ms in all, before the IOException is passed on.
    /// </summary>
    private const int MAXRETRIES = 3;

    /// <summary>
    /// Initializes a new instance of the <see cref="OptionStorage"/> class.
    /// </summary>
    public OptionStorage()
    {
      _projectRoot = new OptionKey(this, null, PROJECT_ROOT, false);
      _projectDefaultsRoot = new OptionKey(this, null, PROJECT_DEFAULTS_ROOT, false);
      _machineRoot = new OptionKey(this, null, MACHINE_ROOT, false);
      _machineProjectRoot = new OptionKey(this, null, MACHINE_PROJECT_ROOT, false);
      _userRoot = new OptionKey(this, null, USER_ROOT, false);
      _userProjectRoot = new OptionKey(this, null, USER_PROJECT_ROOT, false);
    }

    #region IOptionStorage2 Members
    /// <summary>
    /// Gets the root key for the specified root area of the option storage.
    /// </summary>
    /// <param name="root">The root of the option storage.</param>
    /// <returns>The root key.</returns>
    public IOptionKey GetRootKey(OptionRoot root)
    {
      switch (root)
      {
        case OptionRoot.Project: return _projectRoot;
        case OptionRoot.ProjectDefaults: return _projectDefaultsRoot;
        case OptionRoot.Machine: return _machineRoot;
        case OptionRoot.MachineProject: return _machineProjectRoot;
        case OptionRoot.User: return _userRoot;
        case OptionRoot.UserProject: return _userProjectRoot;
        default: return null;
      }
    }

    private IOptionKey GetRootKeyByName(string stKeyName)
    {
      // Names are accepted with or without angle brackets: "UserRoot" and "<UserRoot>" find the
      // same root. Unknown names give null.
      if (!stKeyName.StartsWith("<") || !stKeyName.EndsWith(">"))
      {
        stKeyName = "<" + stKeyName + ">";
      }
      switch (stKeyName)
      {
        case PROJECT_ROOT: return GetRootKey(OptionRoot.Project);
        case PROJECT_DEFAULTS_ROOT: return GetRootKey(OptionRoot.ProjectDefaults);
        case MACHINE_ROOT: return GetRootKey(OptionRoot.Machine);
        case MACHINE_PROJECT_ROOT: return GetRootKey(OptionRoot.MachineProject);
        case USER_ROOT: return GetRootKey(OptionRoot.User);
        case USER_PROJECT_ROOT: return GetRootKey(OptionRoot.UserProject);
        default: return null;
      }
    }

    /// <summary>
    /// Gets the editors for the specified root area of the option storage.
    /// </summary>
    /// <param name="root">The root of the option storage.</param>
    /// <returns>The root editors.</returns>
    public IOptionEditor[] GetEditors(OptionRoot root)
    {
      InitializeEditors();
      switch (root)
      {
        case OptionRoot.Project: return _projectEditors;
        case OptionRoot.ProjectDefaults: return _projectDefaultsEditors;
        case OptionRoot.Machine: return _machineEditors;
        case OptionRoot.MachineProject: return _machineProjectEditors;
        case OptionRoot.User: return _userEditors;
        case OptionRoot.UserProject: return _userProjectEditors;
        // An unknown root gives an empty array here, while GetRootKey gives null.
        default: return new IOptionEditor[0];
      }
    }

    void InitializeEditors()
    {
      if (_bEditorsInitialized)
      {
        return;
      }
      // The flag is set before the editors are created. A call made during creation returns early,
      // and a failed creation is not tried again.
      _bEditorsInitialized = true;
      IEnumerable<IOptionEditor> editors = APEnvironment.CreateOptionEditors();
      _projectEditors = (from e in editors where e.OptionRoot == OptionRoot.Project select e).ToArray();
      _projectDefaultsEditors = (from e in editors where e.OptionRoot == OptionRoot.ProjectDefaults select e).ToArray();
      _machineEditors = (from e in editors where e.OptionRoot == OptionRoot.Machine select e).ToArray();
      _machineProjectEditors = (from e in editors where e.OptionRoot == OptionRoot.MachineProject select e).ToArray();
      _userEditors = (from e in editors where e.OptionRoot == OptionRoot.User select e).ToArray();
      _userProjectEditors = (from e in editors where e.OptionRoot == OptionRoot.UserProject select e).ToArray();
    }

    /// <summary>
    /// Loads the options from the specified stream into the specified root area of the option storage.
    /// </summary>
    /// <param name="root">The root of the option storage.</param>
    /// <param name="stream">The source stream.</param>
    public void Load(OptionRoot root, Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      try
      {
        // Events are queued for the whole load, including the deletions from DeleteRootKey.
        // EndUpdate in finally flushes them even when the load fails.
        BeginUpdate();
        IArchiveReader archiveReader = APEnvironment.CreateXmlArchiveReader();
        archiveReader.Initialize(stream);
        archiveReader.ThrowIfTypeIsMissing = false;
        OptionKey optionKey = (OptionKey)archiveReader.Load();
        switch (root)
        {
          case OptionRoot.Project:
            // The old root is cleared only after the archive has been read and cast, so a stream
            // that cannot be read leaves the current settings untouched.
            DeleteRootKey(_projectRoot);
            // The loaded key is reattached as a root of this storage, with no parent.
            optionKey.SetStorageAndParent(this, null);
            _projectRoot = optionKey;
            break;
          case OptionRoot.ProjectDefaults:
            DeleteRootKey(_projectDefaultsRoot);
            optionKey.SetStorageAndParent(this, null);
            _projectDefaultsRoot = optionKey;
            break;
          case OptionRoot.Machine:
            DeleteRootKey(_machineRoot);
            optionKey.SetStorageAndParent(this, null);
            _machineRoot = optionKey;
            break;
          case OptionRoot.MachineProject:
            DeleteRootKey(_machineProjectRoot);
            optionKey.SetStorageAndParent(this, null);
            _machineProjectRoot = optionKey;
            break;
          case OptionRoot.User:
            DeleteRootKey(_userRoot);
            optionKey.SetStorageAndParent(this, null);
            _userRoot = optionKey;
            break;
          case OptionRoot.UserProject:
            DeleteRootKey(_userProjectRoot);
            optionKey.SetStorageAndParent(this, null);
            _userProjectRoot = optionKey;
            break;
          default:
            throw new ArgumentException("Unknown root.");
        }
      }
      catch (Exception ex)
      {
        OptionStorageLoadException optionException = new OptionStorageLoadException(root, stream, ex);
        // The message is written to disk before rethrowing. SaveExceptionToDisc swallows its own
        // failures so that they cannot replace the load exception.
        SaveExceptionToDisc(optionException);
        throw optionException;
      }
      finally
      {
        EndUpdate();
      }
    }

    private void SaveExceptionToDisc(Exception ex)
    {
      try
      {
        // The file name holds the time to the second and the process id, so two failures in the
        // same second and process get the same name.
        string dateValue = DateTime.Now.ToString("yyyyMMdd-HHmmss");
        int currentProcessID = Process.GetCurrentProcess().Id;
        string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AP", "OptionExceptions");
        if (!Directory.Exists(folderPath))
          Directory.CreateDirectory(folderPath);
        AuthFile.WriteAllText(Path.Combine(folderPath, string.Format("OptionException_{0}_{1}.txt", dateValue, currentProcessID)), ex.Message);
      }
      catch
      {
      }
      
    }

    private void DeleteRootKey(IOptionKey optionKey)
    {
      if (optionKey == null)
      {
        return;
      }
      // Names are taken as arrays before deleting, so removing entries does not change the
      // collection being iterated.
      string[] stValueNames = optionKey.ValueNames;
      if (stValueNames != null)
      {
        foreach (string stValueName in stValueNames)
        {
          optionKey.DeleteValue(stValueName);
        }
      }
      string[] stSubKeys = optionKey.SubKeyNames;
      if (stSubKeys != null)
      {
        foreach (string stSubKey in stSubKeys)
        {
          optionKey.DeleteSubKey(stSubKey);
        }
      }
      // One deleted event is raised for the root itself. During Load it is queued until EndUpdate.
      RaiseDeleted(optionKey, null);
    }

    /// <summary>
    /// Saves the options of a root to the specified stream.
    /// </summary>
    /// <param name="root">The root of the option storage.</param>
    /// <param name="stream">The destination stream.</param>
    public void Save(OptionRoot root, Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      try
      {
        IArchiveWriter archiveWriter = APEnvironment.CreateXmlArchiveWriter();
        if (archiveWriter is IArchiveWriter4)
        {
          ((IArchiveWriter4)archiveWriter).ForceNonGenericCollectionSerialization = true;
        }
        archiveWriter.Initialize(stream, Encoding.Unicode);
        switch (root)
        {
          case OptionRoot.Project:
            archiveWriter.Save(_projectRoot);
            break;
          case OptionRoot.ProjectDefaults:
            archiveWriter.Save(_projectDefaultsRoot);
            break;
          case OptionRoot.Machine:
            archiveWriter.Save(_machineRoot);
            break;
          case OptionRoot.MachineProject:
            archiveWriter.Save(_machineProjectRoot);
            break;
          case OptionRoot.User:
            archiveWriter.Save(_userRoot);
            break;
          case OptionRoot.UserProject:
            archiveWriter.Save(_userProjectRoot);
            break;
          default:
            throw new ArgumentException("Unknown root.");
        }
      }
      catch (Exception ex)
      {
        throw new OptionStorageSaveException(root, stream, ex);
      }
    }

    /// <summary>
    /// Suspends option events and begins to queue them.
    /// </summary>
    public void BeginUpdate()
    {
      _nBeginUpdate++;
    }

    /// <summary>
    /// Calls all queued option events and resumes option events.
    /// </summary>
    public void EndUpdate()
    {
      // Each EndUpdate must match a BeginUpdate. Events are flushed only when the outermost call
      // ends.
      if (_nBeginUpdate == 0)
      {
        throw new InvalidOperationException("Unbalanced calls to BeginUpdate()/EndUpdate().");
      }
      _nBeginUpdate = Math.Max(_nBeginUpdate - 1, 0);
      if (_nBeginUpdate == 0)
      {
        // Queued events are raised created, then changed, then deleted, whatever order the changes
        // happened in. The sets hold each key once, so a key changed many times in a batch raises
        // one event. Queued events carry no value name. The loop runs over a copy so that handlers
        // can add to the sets while it runs.
        foreach (IOptionKey key in new LList<IOptionKey>(_queuedCreated))
        {
          RaiseCreated(key, null);
        }
        foreach (IOptionKey key in new LList<IOptionKey>(_queuedChanged))
        {
          RaiseChanged(key, null);
        }
        foreach (IOptionKey key in new LList<IOptionKey>(_queuedDeleted))
        {
          RaiseDeleted(key, null);
        }
        _queuedCreated.Clear();
        _queuedChanged.Clear();
        _queuedDeleted.Clear();
      }
    }

    /// <summary>
    /// Raises the OptionCreated event.
    /// </summary>
    /// <param name="key">The key that has been created.</param>
    /// <param name="stValue"></param>
    public void RaiseCreated(IOptionKey key, string stValue)
    {
      if (_nBeginUpdate > 0)
      {
        _queuedCreated.Add(key);
        return;
      }
      OptionEventArgs args = new OptionEventArgs(key, stValue);
      OnOptionCreated(args);
    }

    /// <summary>
    /// Raises the OptionChanged event.
    /// </summary>
    /// <param name="key">The key that has been changed.</param>
    /// <param name="stValue">
    ///   The value, if key represents a value, <see langword="null"/> otherwise.
    /// </param>
    public void RaiseChanged(IOptionKey key, string stValue)
    {
      if (_nBeginUpdate > 0)
      {
        _queuedChanged.Add(key);
        return;
      }
      OptionEventArgs args = new OptionEventArgs(key, stValue);
      OnOptionChanged(args);
    }

    /// <summary>
    /// Raises the OptionDeleted event.
    /// </summary>
    /// <param name="key">The key that has been deleted.</param>
    /// <param name="stValue"></param>
    public void RaiseDeleted(IOptionKey key, string stValue)
    {
      if (_nBeginUpdate > 0)
      {
        _queuedDeleted.Add(key);
        return;
      }
      OptionEventArgs args = new OptionEventArgs(key, stValue);
      OnOptionDeleted(args);
    }

    /// <summary>
    /// Raises the OptionCreated event. 
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionCreated(OptionEventArgs e)
    {
      if (_ehOptionCreated != null)
      {
        _ehOptionCreated.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionChanged event.
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionChanged(OptionEventArgs e)
    {
      if (_ehOptionChanged != null)
      {
        _ehOptionChanged.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionDeleted event.
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionDeleted(OptionEventArgs e)
    {
      if (_ehOptionDeleted != null)
      {
        _ehOptionDeleted.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionStorageMerging event.
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionStorageMerging(EventArgs e)
    {
      if (_ehOptionStorageMerging != null)
      {
        _ehOptionStorageMerging.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionStorageMerged event.
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionStorageMerged(EventArgs e)
    {
      if (_ehOptionStorageMerged != null)
      {
        _ehOptionStorageMerged.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionMerging event.
    /// </summary>
    /// <param name="e">A OptionMergingEventArgs that contains the event data.</param>
    protected virtual void OnOptionMerging(EventArgs e)
    {
      if (_ehOptionMerging != null)
      {
        _ehOptionMerging.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// Raises the OptionMerged event.
    /// </summary>
    /// <param name="e">A OptionEventArgs that contains the event data.</param>
    protected virtual void OnOptionMerged(EventArgs e)
    {
      if (_ehOptionMerged != null)
      {
        _ehOptionMerged.Invoke(new object[] { this, e });
      }
    }

    /// <summary>
    /// This event is raised, when an option has been created.
    /// </summary>
    public event OptionEventHandler OptionCreated
    {
      add
      {
        _ehOptionCreated = WeakMulticastDelegate.CombineUnique(_ehOptionCreated, value);
      }
      remove
      {
        _ehOptionCreated = WeakMulticastDelegate.Remove(_ehOptionCreated, value);
      }
    }

    /// <summary>
    /// This event is raised, when an option has been changed.
    /// </summary>
    public event OptionEventHandler OptionChanged
    {
      add
      {
        _ehOptionChanged = WeakMulticastDelegate.CombineUnique(_ehOptionChanged, value);
      }
      remove
      {
        _ehOptionChanged = WeakMulticastDelegate.Remove(_ehOptionChanged, value);
      }
    }

    /// <summary>
    /// This event is raised, when an option has been deleted.
    /// </summary>
    public event OptionEventHandler OptionDeleted
    {
      add
      {
        _ehOptionDeleted = WeakMulticastDelegate.CombineUnique(_ehOptionDeleted, value);
      }
      remove
      {
        _ehOptionDeleted = WeakMulticastDelegate.Remove(_ehOptionDeleted, value);
      }
    }

    /// <summary>
    /// This event is raised, when the merge opeartion of the option storage begins.
    /// </summary>
    public event System.EventHandler OptionStorageMerging
    {
      add
      {
        _ehOptionStorageMerging = WeakMulticastDelegate.CombineUnique(_ehOptionStorageMerging, value);
      }
      remove
      {
        _ehOptionStorageMerging = WeakMulticastDelegate.Remove(_ehOptionStorageMerging, value);
      }
    }

    /// <summary>
    /// This event is raised, when the merge opeartion of the option storage has finished.
    /// </summary>
    public event System.EventHandler OptionStorageMerged
    {
      add
      {
        _ehOptionStorageMerged = WeakMulticastDelegate.CombineUnique(_ehOptionStorageMerged, value);
      }
      remove
      {
        _ehOptionStorageMerged = WeakMulticastDelegate.Remove(_ehOptionStorageMerged, value);
      }
    }

    /// <summary>
    /// This event is raised, when a key is merged.
    /// </summary>
    public event System.EventHandler<OptionMergingEventArgs> OptionMerging
    {
      add
      {
        _ehOptionMerging = WeakMulticastDelegate.CombineUnique(_ehOptionMerging, value);
      }
      remove
      {
        _ehOptionMerging = WeakMulticastDelegate.Remove(_ehOptionMerging, value);
      }
    }

    /// <summary>
    /// This event is raised, when a key has been merged.
    /// </summary>
    public event System.EventHandler<OptionEventArgs> OptionMerged
    {
      add
      {
        _ehOptionMerged = WeakMulticastDelegate.CombineUnique(_ehOptionMerged, value);
      }
      remove
      {
        _ehOptionMerged = WeakMulticastDelegate.Remove(_ehOptionMerged, value);
      }
    }

    #endregion

    #region IOptionStorage2 Members
    /// <summary>
    /// Loads an option from the specified stream.
    /// </summary>
    /// <param name="stream">The source stream.</param>
    /// <returns>The option key.</returns>
    public IOptionKey Load(Stream stream)
    {
      return Load(stream, null);
    }

    IOptionKey Load(Stream stream, IOptionKey parentForShared, bool isLiveKey = false)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      try
      {
        IArchiveReader archiveReader = APEnvironment.CreateXmlArchiveReader();
        archiveReader.Initialize(stream);
        archiveReader.ThrowIfTypeIsMissing = false;
        OptionKey optioKey = (OptionKey)archiveReader.Load();
        // A key is attached to this storage and marked live only when both a parent and isLiveKey
        // are given. Otherwise a detached key is returned.
        if(isLiveKey && parentForShared != null)
        {
          optioKey.IsLiveOptionKey = true;
          optioKey.SetStorageAndParent(this, parentForShared as OptionKey);
        }
        else
          optioKey.SetParent(null);
        return optioKey;
      }
      catch (Exception ex)
      {
        // Failures from this overload are always reported with OptionRoot.User, whatever key was
        // being read.
        throw new OptionStorageLoadException(OptionRoot.User, stream, ex);
      }
    }

    /// <summary>
    /// Saves the specified option to the specified stream.
    /// </summary>
    /// <param name="optionKey">The source option.</param>
    /// <param name="stream">The destination stream.</param>
    public void Save(IOptionKey optionKey, Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      if (optionKey == null)
      {
        throw new ArgumentNullException("optionKey");
      }
      try
      {
        IArchiveWriter archiveWriter = APEnvironment.CreateXmlArchiveWriter();
        if (archiveWriter is IArchiveWriter4)
        {
          ((IArchiveWriter4)archiveWriter).ForceNonGenericCollectionSerialization = true;
        }
        archiveWriter.Initialize(stream, Encoding.Unicode);
        archiveWriter.Save((OptionKey)optionKey);
      }
      catch (Exception ex)
      {
        throw new OptionStorageSaveException(OptionRoot.User, stream, ex);
      }
    }

    /// <summary>
    /// Merges an option which has been stored into the stream into the specified option.
    /// </summary>
    /// <param name="optionKey">The source option.</param>
    /// <param name="stream">The destination stream.</param>
    public void Merge(IOptionKey optionKey, Stream stream)
    {
      OptionKey destinationKey = optionKey as OptionKey;
      if (destinationKey == null)
      {
        throw new ArgumentNullException("optionKey");
      }
      OptionKey sourceKey = Load(stream) as OptionKey;
      // A stream that loads to anything other than an OptionKey is ignored, and no merge events
      // are raised.
      if (sourceKey == null)
      {
        return;
      }
      // Storage-level events bracket the per-key events. If the merge throws, OptionStorageMerged
      // is not raised.
      OnOptionStorageMerging(EventArgs.Empty);
      destinationKey.Merge(sourceKey, OnOptionMerging, OnOptionMerged);
      OnOptionStorageMerged(EventArgs.Empty);
    }

    void Merge(IOptionKey leftOptionKey, IOptionKey rightOptionKey)
    {
      OptionKey destinationKey = leftOptionKey as OptionKey;
      if (destinationKey == null)
      {
        throw new ArgumentNullException("optionKey");
      }
      OptionKey sourceKey = rightOptionKey as OptionKey;
      if (sourceKey == null)
      {
        return;
      }
      OnOptionStorageMerging(EventArgs.Empty);
      destinationKey.Merge(sourceKey, OnOptionMerging, OnOptionMerged);
      OnOptionStorageMerged(EventArgs.Empty);
    }

    /// <summary>
    /// Gets all exportable options read from the directory IDE\<see cref="ExportableOption.ConfigurationSubDir"/>\*.config.
    /// </summary>
    public IEnumerable<IExportableOption> AllExportableOptions
    {
      get
      {
        if (_exportableOptions == null)
        {
          _exportableOptions = APEnvironment.CreateExportableOptions();
        }
        return _exportableOptions;
      }
    }

    /// <summary>
    /// Exports the specified options into the specified stream.
    /// </summary>
    /// <param name="options">The options to be exported.</param>
    /// <param name="stream">The destination stream.</param>
    public void Export(IEnumerable<IExportableOption> options, Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      if (options == null)
      {
        throw new ArgumentNullException("options");
      }
      IOptionKey optionKey;
      ExportedOptions exportOptions = new ExportedOptions();
      // Every path is checked and looked up before anything is written, so an invalid entry throws
      // before the stream is touched. Only Machine and User roots can be exported.
      foreach (IExportableOption exportableOption in options)
      {
        if (exportableOption.Path == null)
        {
          throw new OptionStorageExportInvalidPathException(exportableOption);
        }
        switch (exportableOption.Root)
        {
          case OptionRoot.Machine:
            optionKey = GetOptionKey(_machineRoot, exportableOption.Path);
            if (optionKey == null)
            {
              throw new OptionStorageExportKeyNotFoundException(exportableOption);
            }
            exportOptions.AddMachineOption(exportableOption.Path, optionKey);
            break;
          case OptionRoot.User:
            optionKey = GetOptionKey(_userRoot, exportableOption.Path);
            if (optionKey == null)
            {
              throw new OptionStorageExportKeyNotFoundException(exportableOption);
            }
            exportOptions.AddUserOption(exportableOption.Path, optionKey);
            break;
          default:
            throw new OptionStorageExportInvalidRootException(exportableOption);
        }
      }
      try
      {
        IArchiveWriter archiveWriter = APEnvironment.CreateXmlArchiveWriter();
        if (archiveWriter is IArchiveWriter4)
        {
          ((IArchiveWriter4)archiveWriter).ForceNonGenericCollectionSerialization = true;
        }
        archiveWriter.Initialize(stream, Encoding.Unicode);
        archiveWriter.Save(exportOptions);
      }
      catch (Exception ex)
      {
        throw new OptionStorageExportException(stream, ex);
      }
    }

    /// <summary>
    /// Imports option from the specified stream.
    /// </summary>
    /// <param name="stream">The source stream.</param>
    public void Import(Stream stream)
    {
      if (stream == null)
      {
        throw new ArgumentNullException("stream");
      }
      ExportedOptions importedOptions = null;
      // The whole stream is parsed before any key is changed, so a parse failure leaves the
      // storage as it was.
      try
      {
        IArchiveReader archiveReader = APEnvironment.CreateXmlArchiveReader();
        archiveReader.Initialize(stream);
        archiveReader.ThrowIfTypeIsMissing = false;
        importedOptions = (ExportedOptions)archiveReader.Load();
      }
      catch (Exception ex)
      {
        throw new OptionStorageImportException(stream, ex);
      }
      try
      {
        // All imported changes are batched, and their events are raised once in EndUpdate. Machine
        // options are applied before user options.
        BeginUpdate();
        ImportOptions(_machineRoot, importedOptions.MachineOptions);
        ImportOptions(_userRoot, importedOptions.UserOptions);
      }
      finally
      {
        EndUpdate();
      }
    }

    IOptionKey GetOptionKey(IOptionKey rootKey, IEnumerable<string> path)
    {
      // An empty path returns the root key itself.
      IOptionKey key = rootKey;
      foreach (string stSubKey in path)
      {
        if (key.HasSubKey(stSubKey))
        {
          key = key.OpenSubKey(stSubKey);
        }
        else
        {
          return null;
        }
      }
      return key;
    }

    void ImportOptions(IOptionKey rootKey, IEnumerable<ExportedOption> options)
    {
      foreach (ExportedOption option in options)
      {
        IOptionKey importKey = CreateOptionKey(rootKey, option.Path);
        ImportOptionKey(importKey, option.Option);
      }
    }

    IOptionKey CreateOptionKey(IOptionKey rootKey, string[] path)
    {
      IOptionKey key = rootKey;
      // Missing keys along the path are created, so this never returns null for a valid root.
      foreach (string stSubKey in path)
      {
        key = key.CreateSubKey(stSubKey);
      }
      return key;
    }

    /// <summary>
    /// Import only adds keys and overwrites values. Values and subkeys missing from the imported
    /// data are kept.
    /// </summary>
    void ImportOptionKey(IOptionKey existingKey, IOptionKey importKey)
    {
      foreach (string stValue in importKey.ValueNames)
      {
        existingKey[stValue] = importKey[stValue];
      }
      foreach (string stSubKey in importKey.SubKeyNames)
      {
        IOptionKey importSubKey, existingSubKey;
        importSubKey = importKey.OpenSubKey(stSubKey);
        existingSubKey = existingKey.CreateSubKey(stSubKey);
        ImportOptionKey(existingSubKey, importSubKey);
      }
    }


    #endregion


    #region IOptionStorage3 Members

    public void InitLiveOptionHandler()
    {
      _liveOptionHandler?.InitializeAndRegister();
    }

    public void UnregisterLiveOptionHandler()
    {
      if (_liveOptionHandler == null)
      {
        return;
      }
      // Only the last running instance folds the live files back into its own tree and deletes
      // them. Earlier instances leave them for the others.
      if (_liveOptionHandler.IsLastInstance())
      {
        string[] stOptionFiles = Directory.GetFiles(_liveOptionHandler.LiveOptionsFolderPath, "LIVE_*.opt");
        foreach (string stFilePath in stOptionFiles)
        {
          // Live option files are named LIVE_<root>_<subkey>, so a split on '_' gives exactly 3
          // parts only when neither name contains '_'. Files with more parts are neither merged
          // nor deleted here. Example: "LIVE_UserRoot_Editor" gives ["LIVE", "UserRoot",
          // "Editor"].
          string[] stFileName = Path.GetFileNameWithoutExtension(stFilePath).Split('_');
          if(stFileName.Length == 3)
          {
            OptionKey optionKey = GetRootKeyByName(stFileName[1]) as OptionKey;
            string stSubKey = stFileName[2];
            OptionKey savedOptions = OpenLiveSubKey(optionKey, stSubKey) as OptionKey;
            if (optionKey != null && savedOptions != null)
            {
              // Live access is turned off first, so CreateSubKey and the value writes go into the
              // in-memory tree and not back into the live files.
              optionKey.UseLiveAccess = false;
              savedOptions.UseLiveAccess = false;
              IOptionKey mergedOptionKey = optionKey.CreateSubKey(stSubKey);
              foreach (string value in savedOptions.ValueNames)
              {
                mergedOptionKey[value] = savedOptions[value];
              }
              AuthFile.Delete(stFilePath);
            }
          }
        }
      }
      _liveOptionHandler.UnRegister();
    }

    ~OptionStorage()
    {
      // The finalizer only releases the lock. The live option handler is released through
      // UnregisterLiveOptionHandler.
      if (_liveAccessLock != null)
      {
        _liveAccessLock.Dispose();
      }
    }

    internal object ReadLiveOptionValue(OptionKey key, string stValue)
    {
      // Each read loads the file again, so it sees values written by other instances since the
      // last read.
      OptionKey savedOptions = OpenLiveSubKey(key.ParentKey, key.Name) as OptionKey;
      object value = null;
      savedOptions.UseLiveAccess = false; // turn of live access, otherwise it would loop "forever"

      value = savedOptions[stValue];

      savedOptions.UseLiveAccess = true;
      return value;
    }

    internal void SaveLiveOption(OptionKey key, string stValue, object value)
    {
      // Order matters: the file copy is loaded, key is updated with live access off so the write
      // does not come back here, both are merged, and live access is restored before writing.
      OptionKey savedOption = OpenLiveSubKey(key.ParentKey, key.Name) as OptionKey;
      key.UseLiveAccess = false; // turn of live access, otherwise it would loop "forever" 
      savedOption.UseLiveAccess = false;
      key[stValue] = value;
      // Merge also raises the storage and per-key merge events.
      Merge(savedOption, key);
      key.UseLiveAccess = true;
      savedOption.UseLiveAccess = true;
      // The file is rewritten from the merged copy as a whole.
      WriteKeyToFile(key.ParentKey, savedOption, key.Name);
    }

    internal void DeleteLiveOptionValue(OptionKey key, string stValue)
    {
      OptionKey savedOption = OpenLiveSubKey(key.ParentKey, key.Name) as OptionKey;
      key.UseLiveAccess = false;
      savedOption.UseLiveAccess = false;
      key.DeleteValue(stValue);
      Merge(savedOption, key);
      savedOption.DeleteValue(stValue);
      key.UseLiveAccess = true;
      savedOption.UseLiveAccess = true;
      WriteKeyToFile(key.ParentKey, savedOption, key.Name);
    }

    internal bool HasLiveSubKey(OptionKey key, string stSubKey)
    {
      // An existing file always wins. Any subkey written by another instance counts as present
      // even if this instance never created it.
      if (AuthFile.Exists(GetPathForLiveOption(key, null, stSubKey)))
      {
        return true;
      }
      if (key.ParentKey == null) // for base Keys
      {
        key.UseLiveAccess = false; // turn of live access, otherwise it would loop "forever"
        bool hasSubKey = key.HasSubKey(stSubKey);
        key.UseLiveAccess = true;
        if (hasSubKey) // When a base key already has this subkey in it's list, but the file is not written yet, we make it 'live'.
        {
          key.UseLiveAccess = false;
          IOptionKey fileKey = key.OpenSubKey(stSubKey);
          key.UseLiveAccess = true;
          // An existing in-memory subkey of a root becomes live here: a new key is made and its
          // values are copied from the in-memory one.
          IOptionKey savedKey = new OptionKey(this, key, stSubKey, true);
          // The empty key's file is written before any value is copied, because OpenLiveSubKey
          // opens with FileMode.Open and fails on a missing file.
          RegisterLiveSubKey(key, savedKey, stSubKey);
          foreach (string value in fileKey.ValueNames)
          {
            savedKey[value] = fileKey[value];
          }
          return true;
        }
        return false;
      }
      return false; // New Node means there is no file and doesnt need to be watched.
    }

    internal bool HasLiveValue(OptionKey key, string stValue, Type type)
    {
      // The value is checked in the in-memory key only, with live access off so the check does not
      // reach the files.
      key.UseLiveAccess = false;
      bool returnValue = key.HasValue(stValue, type);
      key.UseLiveAccess = true;
      return returnValue;
    }

    internal IOptionKey OpenLiveSubKey(IOptionKey parentKey, string stSubKey)
    {
      return TryOpenLiveSubKey(parentKey, stSubKey, 0);
    }

    IOptionKey TryOpenLiveSubKey(IOptionKey parentKey, string stSubKey, int numRetry)
    {
      _liveAccessLock.EnterReadLock();
      bool bRetry = false;

      try
      {
        // FileMode.Open fails when no live file exists yet. FileShare.ReadWrite lets several
        // readers share the file, but opening fails while a writer holds it with FileShare.None.
        using (AuthFileStream stream = new AuthFileStream(GetPathForLiveOption(parentKey, null, stSubKey), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          return Load(stream, parentKey, true);
        }
      }
      catch (IOException ex) // The access to the file might be blocked. By another thread
      {
        if (numRetry < MAXRETRIES)
        {
          bRetry = true;
        }
        else
        {
          throw ex;
        }
      }
      finally
      {
        _liveAccessLock.ExitReadLock();
      }

      // The read lock is released before sleeping, so a writer in this process can finish in the
      // meantime. Each retry takes the lock again.
      if (bRetry)
      {
        Thread.Sleep(250); // If the Writelock in the StreamWriter-Using block is hold, this thread will try to secure the lock each 250 ms.
        return TryOpenLiveSubKey(parentKey, stSubKey, ++numRetry); // Retry now.
      }
      else
      {
        throw new InvalidOperationException("TryOpenLiveSubKey did not return as excepted!");
      }
    }

    internal void RegisterLiveSubKey(IOptionKey key, IOptionKey subKey, string stSubKey)
    {
      WriteKeyToFile(key, subKey, stSubKey);
    }

    void WriteKeyToFile(IOptionKey key, IOptionKey subKey, string stSubKey)
    {
      TryWriteKeyToFile(key, subKey, stSubKey, 0);
    }

    void TryWriteKeyToFile(IOptionKey key, IOptionKey subKey, string stSubKey, int numRetry)
    {
      _liveAccessLock.EnterWriteLock();
      bool bRetry = false;



      try
      {
        // FileMode.Create truncates the file, so it always holds exactly the saved subkey.
        // FileShare.None keeps other instances from reading a half-written file; their opens fail
        // and go into their own retries.
        using (AuthFileStream stream = new AuthFileStream(GetPathForLiveOption(key, subKey, stSubKey), FileMode.Create, FileAccess.Write, FileShare.None))
        {
          Save(subKey, stream);
        }
      }
      catch (IOException ex) // The access to the file might be blocked. By another thread
      {
        if (numRetry < MAXRETRIES)
        {
          bRetry = true;
        }
        else
        {
          throw ex;
        }
      }
      finally
      {
        _liveAccessLock.ExitWriteLock();
      }

      // As with reads, the write lock is released in finally before the sleep and retaken by the
      // next attempt.
      if (bRetry)
      {
        Thread.Sleep(250);
        TryWriteKeyToFile(key, subKey, stSubKey, ++numRetry);
      }
    }

    string GetPathForLiveOption(IOptionKey key, IOptionKey subKey, string stSubKey)
    {
      string stKeyName = key.Name;
      if (stKeyName.StartsWith("<") && stKeyName.EndsWith(">"))
      {
        stKeyName = stKeyName.Substring(1, stKeyName.Length - 2);
      }
      // Angle brackets are stripped from the key name, so the root "<UserRoot>" with subkey
      // "Editor" maps to "LIVE_UserRoot_Editor.opt". GetRootKeyByName adds the brackets back when
      // the file is read in UnregisterLiveOptionHandler.
      return Path.Combine(_liveOptionHandler.LiveOptionsFolderPath, "LIVE_" + stKeyName + "_" + stSubKey + ".opt");
    }
    #endregion
  }
}
