namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
  using System;
  using System.Collections.Generic;


  /// <summary>
  /// Chooses the library identifier scheme from the current compiler version.
  /// </summary>
  public static class LibraryIdentifiersFactory
  {
    private static ILibraryIdentifiers s_lastIdentifiers = null;

    private static PELTELOR.ElreVia.Utilities.WeakMulticastDelegate _ehLibraryIdentifiersChanged = null;
    
    /// <summary>
    /// Creates an instance of the current <see cref="ILibraryIdentifiers"/> to use
    /// </summary>
    /// <param name="mo">Object containing current compiler version</param>
    /// <returns>currently used <see cref="ILibraryIdentifiers"/></returns>
    public static ILibraryIdentifiers CreateLibraryIdentifiers(PELTELOR.ElreVia.Core.Objects.IMetaObject mo)
    {
      ILibraryIdentifiers checkIdents;

      if (CompilerVersions.LT_V32_1_20)
        checkIdents = new PublishSymbolsLibraryIdentifiers();
      else
        checkIdents = new NamespacePrefixedLibraryIdentifiers("VisuElems.");

      // The event fires only when an earlier result exists and differs by Equals, so the first
      // call never raises it. The new value is stored first, so a handler calling back here sees
      // no further change.
      if (s_lastIdentifiers != null && !checkIdents.Equals(s_lastIdentifiers))
      {
        //IDs are not equal
        s_lastIdentifiers = checkIdents;
        RaiseLibraryIdentifersChanged();
      }

      s_lastIdentifiers = checkIdents;
      return checkIdents;
    }

    /// <summary>
    /// Occurs when the VisuLibrary object identifiers are changed.
    /// </summary>
    public static event EventHandler LibraryIdentifersChanged
    {
      add
      {
        _ehLibraryIdentifiersChanged = PELTELOR.ElreVia.Utilities.WeakMulticastDelegate.CombineUnique(_ehLibraryIdentifiersChanged, value);
      }
      remove
      {
        _ehLibraryIdentifiersChanged = PELTELOR.ElreVia.Utilities.WeakMulticastDelegate.Remove(_ehLibraryIdentifiersChanged, value);
      }
    }

    private static void RaiseLibraryIdentifersChanged()
    {
      if (_ehLibraryIdentifiersChanged != null)
      {
        // Invoked with a null sender.
        _ehLibraryIdentifiersChanged.Invoke(new object[] { null, EventArgs.Empty });
      }
    }
  }
}
