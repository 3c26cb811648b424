using System.IO;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Base class for all <see cref="IManagedLibraryRepository"/> implementations.
    /// This class maintains <see cref="IManagedLibrary"/> for instance. Besides that
    /// the class raises events that are inherited from <see cref="IManagedLibraryRepository"/>
    /// like <see cref="IManagedLibraryRepository.Installed"/>.
    /// </summary>
    public abstract class AbstractManagedLibraryRepository : GenericObject2, IManagedLibraryRepository5
    {
        #region Events

        /// <summary>
        /// Weak delegates so subscribers are not kept alive by the repository.
        /// </summary>
        private WeakMulticastDelegate _ehInstalled;
        private WeakMulticastDelegate _ehUninstalled;

        #endregion

        #region Properties

        public abstract string RootFolder { get; set; }
        public abstract string Name { get; set; }
        public abstract bool Editable { get; }

        #endregion

        #region Methods

        public abstract EConsistencyResult CheckConsistency(out string[] messages);
        internal abstract void DeleteCache();
        public abstract int GetLibraryCount();
        public abstract IManagedLibrary GetLibrary(string stDisplayName);
        public abstract IManagedLibrary[] GetAllLibraries();
        public abstract void UninstallLibrary(IManagedLibrary library);
        public abstract void Destroy();
        public abstract bool CheckAvailability(bool bThrowOnFailure);
        public abstract Stream CreateLibraryProfileStream();
        public abstract Stream OpenLibraryProfileStream();
        public abstract void MoveLibraryIntoQuarantine(IManagedLibrary library);

        public override string ToString()
        {
            return Name;
        }

        public abstract void HandleInstalled(ReliableRepositoryEventArgs e);

        public abstract void HandleUninstalled(ReliableRepositoryEventArgs e);

        /// <summary>
        /// Must be called to raise the <see cref="ManagedLibraryEventHandler"/> event 
        /// <see cref="Installed"/>
        /// </summary>
        protected virtual void OnInstalled(ManagedLibraryEventArgs e)
        {
            if (_ehInstalled != null)
                _ehInstalled.Invoke(new object[] { this, e });

            // A library without a known file path is still announced, with an empty path.
            string filePath = APEnvironment.ManagedLibraryMgr.GetFilePath(e.Library) ?? string.Empty;
            Common.InterprocessReliableRepositoryEvents.RaiseInstalled(filePath, e.Library.DisplayName);
        }

        /// <summary>
        /// Must be called to raise the <see cref="ManagedLibraryEventHandler"/> event 
        /// <see cref="Uninstalled"/>
        /// </summary>
        protected virtual void OnUninstalled(ManagedLibraryEventArgs e)
        {
            if (_ehUninstalled != null)
                _ehUninstalled.Invoke(new object[] { this, e });

            string filePath = APEnvironment.ManagedLibraryMgr.GetFilePath(e.Library) ?? string.Empty;
            Common.InterprocessReliableRepositoryEvents.RaiseUninstalled(filePath, e.Library.DisplayName);
        }

        public abstract void BeginCompoundOperation();

        public abstract void EndCompoundOperation();

        #endregion

        #region Implementation of IManagedLibraryRepository2

        /// <summary>
        /// Indicates whether this instance is currently in a compound operation.
        /// </summary>
        public abstract bool IsInCompoundOperation { get; }

        /// <summary>
        /// Implementation of <see cref="IManagedLibraryRepository2.OmitUpdateLibraryBrowserCache"/>.
        /// </summary>
        public abstract bool OmitUpdateLibraryBrowserCache { get; set; }
        #endregion

        #region Implementation of IManagedLibraryRepository3

        /// <summary>
        /// Gets the full path of the specified <see cref="IManagedLibrary"/>.
        /// </summary>
        public abstract string GetFilePath(IManagedLibrary managedLibrary);

        #endregion

        #region Implementation of IManagedLibraryRepository

        public event ManagedLibraryEventHandler Installed
        {
            add
            {
                // CombineUnique keeps a handler from being registered twice, so it runs once per
                // event even if added repeatedly.
                _ehInstalled = WeakMulticastDelegate.CombineUnique(_ehInstalled, value);
            }
            remove
            {
                _ehInstalled = WeakMulticastDelegate.Remove(_ehInstalled, value);
            }
        }

        /// <summary>
        /// Subscriptions here are weak and unique like Installed; nothing is raised until a derived
        /// class calls OnUninstalled.
        /// </summary>
        public event ManagedLibraryEventHandler Uninstalled
        {
            add
            {
                _ehUninstalled = WeakMulticastDelegate.CombineUnique(_ehUninstalled, value);
            }
            remove
            {
                _ehUninstalled = WeakMulticastDelegate.Remove(_ehUninstalled, value);
            }
        }

        #endregion
    }
}
