using System;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// An entry of the log page's component list: the entries of one source are shown.
    /// </summary>
    internal abstract class AbstractCategory
    {
        /// <summary>Whether an entry of that component id belongs to this category.</summary>
        internal abstract bool Contains(uint nCmpId);
    }

    /// <summary>
    /// A runtime component of the controller, by id; uint.MaxValue stands for all components. Its
    /// name comes from the controller after the first entry of the component arrived.
    /// </summary>
    internal class ComponentInfo : AbstractCategory
    {
        private string _stName;

        internal ComponentInfo(uint nCmpId)
        {
            CmpId = nCmpId;
        }

        internal uint CmpId { get; }

        internal bool IsAll => CmpId == UInt32.MaxValue;

        internal bool IsNameValid => _stName != null;

        internal string Name => _stName ?? (IsAll ? Strings.AllComponents : "0x" + CmpId.ToString("X4"));

        internal event EventHandler NameChanged;

        internal void SetName(string stName)
        {
            _stName = stName;
            NameChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override bool Contains(uint nCmpId) => IsAll || nCmpId == CmpId;

        public override string ToString() => Name;
    }

    /// <summary>
    /// The category of the IDE's own log (the "ElreVia logging" option); null: every category.
    /// </summary>
    internal class ElreViaCategoryInfo : AbstractCategory
    {
        internal ElreViaCategoryInfo(string stCategory)
        {
            Category = stCategory;
        }

        internal string Category { get; }

        internal override bool Contains(uint nCmpId) => Category == null;

        public override string ToString() => Category ?? Strings.AllComponents;
    }

    /// <summary>
    /// A logger of the controller. An empty name stands for the controller's standard logger, the
    /// first that it names.
    /// </summary>
    internal class LoggerInfo
    {
        internal LoggerInfo(string stName, string stDisplayName, bool bOnDevice)
        {
            Name = stName;
            DisplayName = stDisplayName;
            IsOnDevice = bOnDevice;
        }

        internal string Name { get; }

        internal string DisplayName { get; }

        /// <summary>Whether the controller named it (else it is the page's placeholder).</summary>
        internal bool IsOnDevice { get; }

        public override bool Equals(object obj) => obj is LoggerInfo other && other.Name == Name;

        public override int GetHashCode() => Name.GetHashCode();

        public override string ToString() => DisplayName;
    }

    internal class ComponentEventArgs : EventArgs
    {
        internal ComponentEventArgs(AbstractCategory componentInfo)
        {
            ComponentInfo = componentInfo;
        }

        internal AbstractCategory ComponentInfo { get; }
    }

    internal delegate void ComponentHandler(object sender, ComponentEventArgs e);

    internal class LoggerUpdatedEventArgs : EventArgs
    {
        internal LoggerUpdatedEventArgs(LoggerInfo[] loggers, LoggerInfo currentLogger)
        {
            Loggers = loggers;
            CurrentLogger = currentLogger;
        }

        internal LoggerInfo[] Loggers { get; }

        internal LoggerInfo CurrentLogger { get; }
    }

    internal delegate void LoggerNamesUpdatedHandler(object sender, LoggerUpdatedEventArgs e);

    internal delegate void RemoveCategoryItems(object sender, EventArgs e);

    /// <summary>Why the log shows no entries.</summary>
    internal enum LoggerError
    {
        NoError,
        OVERFLOW,
        LOGGING_NOT_SUPPORTED,
        CONNECTION_FAILED,
        GETTING_LOGGERNAMES_FAILED,
        DEVICE_DISCONNECTED,
        CUSTOM
    }

    /// <summary>A row of the log page that shows a controller's log entry.</summary>
    internal interface ILoggerPageDataNode
    {
        Core.Online.ILoggerEntries LoggerEntry { get; }
    }
}
