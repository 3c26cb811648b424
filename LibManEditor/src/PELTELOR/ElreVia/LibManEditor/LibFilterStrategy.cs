/*
 * Declares boolean callback signatures for hiding libraries by display name or by library, manager
 * and expert-mode flag, plus a three-way match result.
 */
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
  #region delegates

  internal delegate bool LibraryBrowserBlacklistCallback(string stDisplayName);
  internal delegate bool LibraryBrowserFilterCallback(IManagedLibrary managedLibrary, IManagedLibraryManager managedLibraryManager, bool bExpertMode);

  #endregion

  internal enum FilterEntryMatch
  {
    NotApplicable,
    Hide,
    Show
  }
}
