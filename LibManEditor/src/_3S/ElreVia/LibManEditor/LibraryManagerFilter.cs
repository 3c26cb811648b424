#region Using directives
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.TargetSettings;
#endregion
namespace PELTELOR.ElreVia.LibManEditor
{
  /// <summary>
  /// This implementation of the LibraryManagerFilter defines filter entries based on library information.
  /// </summary>
  internal class LibraryManagerFilter
  {
    private FilterEntry[] _filterEntries;
    internal LibraryManagerFilter(ITargetSection section)
    {
      if(section == null)
      {
        throw new ArgumentNullException("section");
      }
      LList<FilterEntry> list = new LList<FilterEntry>();
      for(int i = 0; i < section.SubSections.Count; i++)
      {
        // Only sub-sections named "filter-entry" become filters; others are skipped.
        if( section.SubSections[i].Name == "filter-entry" )
        {
          // A sub-section the FilterEntry constructor rejects is dropped, so one malformed entry
          // never stops the others from applying.
          try
          {
            list.Add(new FilterEntry( section.SubSections[i]));
          }
          catch
          {
            // ignore
          }
        }
      }
      _filterEntries = list.ToArray();
    }

    // LibraryManagerFilter implementation
    internal bool Match(IManagedLibrary2 library, IManagedLibraryManager2 libraryManager)
    {
      // if no filter entries are defined leave everything alone
      if(_filterEntries == null || _filterEntries.Length == 0)
      {
        return true;
      }

      bool negative = false;
      // used to check if any positive filters where defined
      bool positive = false; 
      // Every entry is evaluated, with no early exit, even after a Show is found.
      foreach(FilterEntry filter in _filterEntries)
      {
        // test out whether this library is relevant to this filter
        FilterEntryMatch match = filter.Match(library, libraryManager);

        switch(match)
        {
            case FilterEntryMatch.Hide:
            negative = true;
            break;
          case FilterEntryMatch.Show:
            positive = true;
            break;
        }
      }

      // Entries that return neither Show nor Hide leave the library shown, the same as having no
      // entries.
      if (!positive && !negative) return true;
      else
      {
        // A Show from any entry wins over every Hide; when only Hide results occurred, the library
        // is hidden.
        if (positive) return true;
        else return false;
      }
    }
  }
}
