/*
 * Converts trace elements of one type into the other when the old profile offers the first type
 * under the name "Trace" and the new profile offers the second. SetProfiles decides once whether
 * that holds, and IsToUpdate then searches each object's elements depth-first, nested ones
 * included. Update lets the converter build a replacement action, carries it out through Redo and
 * stores an information message with the replacement count. Two sealed subclasses supply the two
 * directions, runtime trace to trace and trace to runtime trace, and each creates its converter
 * lazily through the component manager.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
  internal abstract class ProfileSwitchVisuUpdaterTrace : IOneTimeProfileSwitchUpdater
  {
    /// <summary>
    /// Stays false until SetProfiles sets it, so until then IsToUpdate rejects every object.
    /// </summary>
    private bool _bSomethingToCheck;
    
    #region abstract members
    /// <summary>
    /// Type name looked for in the old profile and in the object's elements.
    /// </summary>
    protected abstract string TypeNameToReplace { get; }
    /// <summary>
    /// Type name the new profile must contain for the conversion to proceed.
    /// </summary>
    protected abstract string TypeNameToReplaceWidth { get; }
    protected abstract IElementConverter TraceElementConverter { get; }
    protected abstract string GetMessage(IElementReplacementAction elementReplacementAction);
    #endregion
    
    #region IProfileSwitchUpdater
    public void StartCheckForUpdate(int projectHandle)
    {
    }

    public void EndCheckForUpdate()
    {
    }

    public void Update(IVisualObject vo)
    {
      IUndoableAction ua = TraceElementConverter.ReplaceElements(vo.MetaObject, vo.VisualElemList);
      // Any other action type, or null, leaves the object unchanged and stores no message.
      if (null != ua && ua is IElementReplacementAction)
      {
        // The replacement is carried out by calling Redo on the returned action.
        ua.Redo();
        IElementReplacementAction replacementAction = (IElementReplacementAction)ua;
        VisualElementRepositoryMessage message = new VisualElementRepositoryMessage(GetMessage(replacementAction), Severity.Information, vo.MetaObject.ProjectHandle, vo.MetaObject.ObjectGuid);
        SystemInstances.MessageStorage.AddMessage(VisualElementRepositoryMessageCategory.Singleton, message);
      }
    }

    public bool IsToUpdate(IVisualObject vo)
    {
      if (_bSomethingToCheck)
      {
        IVisualElemList visualElemList = vo.VisualElemList;
        if (null != visualElemList)
        {
          foreach (IVisualElem visualElem in visualElemList)
          {
            if (FindTraceElement(visualElem))
              return true;
          }
        }
      }
      return false;
    }

    public int Ordinal
    {
      get { return 200; }
    }

    public void SetProfiles(VisualizationProfile oldProfile, VisualizationProfile newProfile)
    {
      // For the runtime-trace-to-trace subclass this is true only when the old profile lists
      // "Trace" as VisuFbElemRuntimeTrace and the new one lists "Trace" as VisuFbElemTrace.
      _bSomethingToCheck = ContainsProfileElement(oldProfile, TypeNameToReplace) && ContainsProfileElement(newProfile, TypeNameToReplaceWidth);
    }
    #endregion

    /// <summary>
    /// Scans the profile's element identifications linearly and stops at the first match; a missing
    /// profile, repository profile, content or element array, or any exception while reading them,
    /// yields false.
    /// </summary>
    protected bool ContainsProfileElement(VisualizationProfile profile, string stTypeName)
    {
      bool ret = false;
      try
      {
        if (null != profile && null != profile.RepositoryProfile && null != profile.RepositoryProfile.Content)
        {
          int i = 0;
          IVisualElementIdentification[] elements = profile.RepositoryProfile.Content.Elements;
          if (null != elements)
          {
            while (i < elements.Length && !ret)
            {
              // Both the element name and the type name must match exactly, since string.Equals
              // compares ordinally and with case.
              ret = "Trace".Equals(elements[i].Name) && stTypeName.Equals(elements[i].TypeName);
              if (!ret) i++;
            }
          }
        }
      }
      catch { }

      return ret;
    }

    /// <summary>
    /// Depth-first search that returns at the first trace element found at any nesting level.
    /// </summary>
    private bool FindTraceElement(IVisualElem visualElem)
    {
      IVisualElem[] nestedElements = null;
      if (IsTraceElement(visualElem)) return true;
      if (HasNestedElement(visualElem, out nestedElements))
      {
        foreach (IVisualElem nestedElem in nestedElements)
        {
          if (FindTraceElement(nestedElem)) return true;
        }
      }
      return false;
    }

    private bool IsTraceElement(IVisualElem visualElem)
    {
      return "Trace".Equals(visualElem.ElementName) && TypeNameToReplace.Equals(visualElem.TypeName);
    }

    /// <summary>
    /// Only IVisualElem5 exposes nested elements, so other elements count as leaves; an empty
    /// non-null array returns true but adds nothing to the search.
    /// </summary>
    private bool HasNestedElement(IVisualElem visualElem, out IVisualElem[] nestedElements)
    {
      nestedElements = null;
      IVisualElem5 visualElem5 = visualElem as IVisualElem5;
      if (null != visualElem5)
      {
        nestedElements = visualElem5.NestedElements;
      }
      return null != nestedElements;
    }
  }

  /// <summary>
  /// Replaces VisuFbElemRuntimeTrace elements with VisuFbElemTrace elements.
  /// </summary>
  internal sealed class ProfileSwitchVisuUpdaterRuntimeTraceToTrace : ProfileSwitchVisuUpdaterTrace
  {
    private IElementConverter _traceElementConverter;
    
    protected override string TypeNameToReplace
    {
      get { return "VisuFbElemRuntimeTrace"; }
    }

    protected override string TypeNameToReplaceWidth
    {
      get { return "VisuFbElemTrace"; }
    }

    protected override IElementConverter TraceElementConverter
    {
      get
      {
        // Cached after the first non-null result; if the instance is missing or not an
        // IElementConverter, creation is tried again on the next access.
        if (null == _traceElementConverter)
          _traceElementConverter = ComponentManager.Singleton.CreateInstance(Guids.ElementConverterRuntimeTraceToTrace) as IElementConverter;
        return _traceElementConverter;
      }
    }

    protected override string GetMessage(IElementReplacementAction elementReplacementAction)
    {
      // The message text is filled with the number of replacements the action reports.
      return string.Format(Strings.ConvertRuntimeTraceToTraceDone_Text, elementReplacementAction.CountReplacements);
    }
  }

  /// <summary>
  /// The reverse direction: replaces VisuFbElemTrace elements with VisuFbElemRuntimeTrace elements.
  /// </summary>
  internal sealed class ProfileSwitchVisuUpdaterTraceToRuntimeTrace : ProfileSwitchVisuUpdaterTrace
  {
    private IElementConverter _traceElementConverter;
    
    protected override string TypeNameToReplace
    {
      get { return "VisuFbElemTrace"; }
    }

    protected override string TypeNameToReplaceWidth
    {
      get { return "VisuFbElemRuntimeTrace"; }
    }

    protected override IElementConverter TraceElementConverter
    {
      get
      {
        if (null == _traceElementConverter)
          _traceElementConverter = ComponentManager.Singleton.CreateInstance(Guids.ElementConverterTraceToRuntimeTrace) as IElementConverter;
        return _traceElementConverter;
      }
    }

    protected override string GetMessage(IElementReplacementAction elementReplacementAction)
    {
      return string.Format(Strings.ConvertTraceToRuntimeTraceDone_Text, elementReplacementAction.CountReplacements);
    }
  }
}
