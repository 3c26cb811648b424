/*
 * Reads a controller's log entries into the log page's tree table. StartLogger turns the editor's
 * device into its online device, connects it shared with this model as owner, asks for the logger
 * names, keeps the current logger if the controller names it (else its first), reads that logger's
 * entries and then enables the timer. Each Timer call reads from the highest handle seen so far.
 * ReadNewEntries collects components by id in _components and names each new one only after its
 * rows were added. SetLogger resets handle, components and rows, and Release drops the device,
 * after which Timer does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The log of the controller behind the editor's device: started, it connects the device's online
    /// device, names the controller's loggers and reads the entries of the current one; the page's
    /// timer then reads what is new. The page's filter (a field bus master's) chooses the entries
    /// that it shows; the loggers' entry handlers of the plug-ins may extend an entry's text, whose
    /// further lines become child rows.
    /// </summary>
    internal class OnlineLoggerModel : AbstractLoggerModel
    {
        private readonly DeviceCommunicationEditor _comEditor;
        private readonly ILoggerPageFilter _filter;
        /// <summary>
        /// Component categories by id for the current logger: the first entry of an id creates one,
        /// so each id is added to the category list once until SetLogger clears it.
        /// </summary>
        private readonly Dictionary<uint, ComponentInfo> _components = new Dictionary<uint, ComponentInfo>();
        private LoggerInfo _logger;
        private IOnlineDevice _device;
        /// <summary>
        /// Highest EntryHandle read so far, the handle from which ReadLoggerEntries reads; 0 after
        /// SetLogger, so a newly chosen logger is read from its start.
        /// </summary>
        private uint _nLastHandle;

        internal OnlineLoggerModel(DeviceCommunicationEditor comEditor, TreeTableView view, ILoggerPageFilter filter)
        {
            _comEditor = comEditor;
            View = view;
            _filter = filter;
        }

        internal TreeTableView View { get; }

        internal bool UTCTimeFormat { get; set; }

        protected override string LoggerName => _logger?.Name;

        /// <summary>The logger to show before the controller is asked (the standard one).</summary>
        internal void InitializeLogger(LoggerInfo logger)
        {
            // Until StartLogger gets the controller's names, the logger list holds only this one.
            RaiseLoggerNamesUpdated(new[] { logger }, logger);
            SetLogger(logger);
        }

        internal void SetLogger(LoggerInfo logger)
        {
            _logger = logger;
            _nLastHandle = 0;
            _components.Clear();
            // The rows go, and the category list starts again with the entry for all components
            // (uint.MaxValue).
            Clear();
            RaiseComponentInfoAdded(new ComponentInfo(UInt32.MaxValue));
        }

        public override void StartLogger()
        {
            IDeviceObject device = _comEditor.GetDeviceObject(false);
            // A missing device object or meta object leaves _device null, which below is reported
            // as logging not supported.
            _device = device?.MetaObject == null ? null : APEnvironment.OnlineMgr.GetOnlineDevice(device.MetaObject.ObjectGuid);
            IOnlineDeviceLogger logger = _device as IOnlineDeviceLogger;
            if (logger == null)
            {
                ShowError(new LoggerErrorNode(LoggerError.LOGGING_NOT_SUPPORTED));
                RaiseDisconnected();
                return;
            }
            RaiseConnectionStarted();
            try
            {
                (_device as IOnlineDevice7)?.SharedConnect(this);
                // A controller that names no logger is treated as one without logging: the
                // exception ends in the catch below as a connection failure carrying that text.
                string[] names = logger.GetLoggerNames();
                if (names.Length == 0)
                    throw new InvalidOperationException(Strings.LoggerErr_NotSupported);
                LoggerInfo[] loggers = names.Select(stName => new LoggerInfo(stName, stName, true)).ToArray();
                // LoggerInfo compares by Name only, so the logger chosen before stays current when
                // the controller names it; with names "A" and "B" and a current logger named "B",
                // "B" stays, and with "C" it becomes "A".
                LoggerInfo current = loggers.Contains(_logger) ? _logger : loggers[0];
                // The page's placeholder is the controller's standard logger: nothing was read yet.
                _logger = current;
                RaiseLoggerNamesUpdated(loggers, current);
                ReadNewEntries(logger);
                // The timer is enabled only after the first read succeeded.
                RaiseEnableTimer();
            }
            catch (Exception ex)
            {
                // Released before the error is shown, so a failed start gives the shared
                // connection back.
                Release();
                ShowError(new LoggerErrorNode(LoggerError.CONNECTION_FAILED, ex.Message));
                RaiseDisconnected();
            }
            finally
            {
                // Runs on each path, after success or failure alike.
                RaiseConnectionStopped();
            }
        }

        public override void StopLogger()
        {
            Release();
        }

        public override void Timer()
        {
            IOnlineDeviceLogger logger = _device as IOnlineDeviceLogger;
            if (logger == null)
                return;
            try
            {
                // Any failure of a later read counts as a lost device: the release nulls _device,
                // so later ticks return at once until StartLogger runs again.
                ReadNewEntries(logger);
            }
            catch (Exception)
            {
                Release();
                ShowError(new LoggerErrorNode(LoggerError.DEVICE_DISCONNECTED));
                RaiseDisconnected();
            }
        }

        /// <summary>The text of the entry, as the plug-ins' logger entry handlers may have extended it.</summary>
        internal string GetTranslatedString(LoggerOnlineDataNode node)
        {
            // Only ILoggerEntries2 entries go to the handlers, in the order the component manager
            // lists their types; the first that returns true ends the search, and Info is read
            // only after they ran.
            ILoggerEntries2 entry = node.LoggerEntry as ILoggerEntries2;
            if (entry != null)
                foreach (Guid typeGuid in ComponentManager.Singleton.GetTypeGuids(typeof(ILoggerEntriesHandler)))
                    if (ComponentManager.Singleton.CreateInstance<ILoggerEntriesHandler>(typeGuid).HandleLoggerEntry(entry))
                        break;
            return node.LoggerEntry.Info ?? string.Empty;
        }

        protected override bool IsShown(AbstractLoggerNode node)
        {
            ILoggerPageDataNode dataNode = node as ILoggerPageDataNode;
            // Besides the base test, a row that is an ILoggerPageDataNode must pass the page's
            // filter; other rows, or no filter at all, skip that test.
            return base.IsShown(node) && (_filter == null || dataNode == null || _filter.ShowLoggerEntry(dataNode.LoggerEntry));
        }

        private void ReadNewEntries(IOnlineDeviceLogger logger)
        {
            ILoggerEntries[] entries = logger.ReadLoggerEntries(_logger.Name, _nLastHandle);
            // Nothing new: no rows are added and the handle stays as it was.
            if (entries.Length == 0)
                return;
            List<ComponentInfo> added = new List<ComponentInfo>();
            List<AbstractLoggerNode> nodes = new List<AbstractLoggerNode>();
            foreach (ILoggerEntries entry in entries)
            {
                ComponentInfo component;
                if (!_components.TryGetValue(entry.CmpID, out component))
                {
                    component = new ComponentInfo(entry.CmpID);
                    _components[entry.CmpID] = component;
                    added.Add(component);
                }
                // Each row starts with the raw Info text and its component, whose name may still
                // be the hex form.
                nodes.Add(new LoggerOnlineDataNode(this, null, entry, component, entry.Info));
                // Max keeps the highest handle whatever the entries' order: after 5, handles 7, 9,
                // 8 leave 9.
                _nLastHandle = Math.Max(_nLastHandle, entry.EntryHandle);
            }
            AddEntries(nodes);
            // The names come after the rows, which then take their full text.
            foreach (ComponentInfo component in added)
            {
                // One name request per new component id, not per entry; SetName raises NameChanged
                // for those listening.
                component.SetName(logger.GetComponentName(component.CmpId));
                RaiseComponentInfoAdded(component);
            }
        }

        private void Release()
        {
            (_device as IOnlineDevice7)?.SharedDisconnect(this);
            // With _device null, Timer returns at once and another Release skips the disconnect
            // through ?..
            _device = null;
        }
    }
}
