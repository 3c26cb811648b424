/*
 * Repairs visual objects whose input-variables GUID is shared with another visualization, or whose
 * elements record a different owning object. StartCheckForUpdate scans every object of the project
 * and maps each inputs-FB GUID to the GUIDs of the visualizations using it. IsToUpdate checks that
 * map and the elements' owner GUIDs, Update regenerates the language-model GUIDs and resets the
 * owners, and EndCheckForUpdate drops the map. The profiles play no part here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
  /// <summary>
  /// Inconsistencies between the visualization and its locally declared input variables are repaired
  /// </summary>
  internal class InconsistentGuidsProfileSwitchUpdater : IOneTimeProfileSwitchUpdater
  {
    /// <summary>
    /// Filled only between StartCheckForUpdate and EndCheckForUpdate; null outside that window.
    /// </summary>
    private Dictionary<Guid, List<Guid>> _dictInputsGuid2ObjGuids;
      
    public void StartCheckForUpdate(int projectHandle)
    {
      _dictInputsGuid2ObjGuids = new Dictionary<Guid, List<Guid>>();
      foreach (Guid visuGuid in SystemInstances.ObjectMgr.GetAllObjects(projectHandle))
      {
        // The stub's type is checked first, so only IVisualObject5 objects are actually loaded for
        // reading.
        if (!typeof(IVisualObject5).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, visuGuid).ObjectType))
          continue;
        IVisualObject5 vo5 = (IVisualObject5)SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, visuGuid).Object;
        List<Guid> objectGuids;
        if (!_dictInputsGuid2ObjGuids.TryGetValue(vo5.LanguageModelGuidInfo.VisuInputsFBGuid, out objectGuids))
        {
          objectGuids = new List<Guid>();
          _dictInputsGuid2ObjGuids.Add(vo5.LanguageModelGuidInfo.VisuInputsFBGuid, objectGuids);
        }
        objectGuids.Add(visuGuid);
      }
    }
    /// <summary>
    /// Without IVisualObject5 the GUID refresh is skipped in release builds, but the element owner
    /// GUIDs are still reset.
    /// </summary>
    public void Update(IVisualObject vo)
    {
      IVisualObject5 vo5 = vo as IVisualObject5;
      Debug.Assert(vo5 != null, "vo5 != null");
      if (vo5 != null)
        vo5.LanguageModelGuidInfo.Update();
      foreach (IVisualElem ve in vo.VisualElemList)
      {
        // Makes every element point back at this object, which is exactly what the owner check in
        // IsToUpdate tests.
        ve.OwningObjectGuid = vo.MetaObject.ObjectGuid;
        IVisualElem4 visualElem4 = ve as IVisualElem4;
        if (visualElem4 != null)
        {
          visualElem4.UpdateElementSpecificLanguageModelGuids();
        }
      }
    }

    public bool IsToUpdate(IVisualObject vo)
    {
      IVisualObject5 vo5 = vo as IVisualObject5;      
      // If the map is absent, because the check was not started or was already ended, only the
      // owner check below applies.
      if (vo5 != null && _dictInputsGuid2ObjGuids != null)
      {
        List<Guid> objectGuids;
        if (_dictInputsGuid2ObjGuids.TryGetValue(vo5.LanguageModelGuidInfo.VisuInputsFBGuid, out objectGuids))
        {
          foreach (Guid objectGuid in objectGuids)
          {
            // The list holds this object itself as well, so any other entry means a duplicate:
            // with visualizations A and B both mapped from GUID G, checking A meets B and returns
            // true.
            if (objectGuid != vo.MetaObject.ObjectGuid)
              return true;
          }
        }
      }
      if (vo.VisualElemList != null)
      {
        foreach (IVisualElem ve in vo.VisualElemList)
        {
          if (ve.OwningObjectGuid != vo.MetaObject.ObjectGuid)
            return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Releases the project-wide map so that later IsToUpdate calls fall back to the owner check
    /// alone.
    /// </summary>
    public void EndCheckForUpdate()
    {
      _dictInputsGuid2ObjGuids = null;
    }

    public int Ordinal
    {
      get { return 100; }
    }

    public void SetProfiles(VisualizationProfile oldProfile, VisualizationProfile newProfile)
    {
    }
  }
}
