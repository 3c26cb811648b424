/*
 * Forces a full refresh of the element list of any visualization whose text IDs are not all valid
 * against the global text list. StartCheckForUpdate loads that list only when the handle belongs
 * to the primary project, and EndCheckForUpdate releases it. IsToUpdate rejects every object when
 * pool objects are disabled or no list was loaded, so other projects are never touched.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.Compression;

namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
  internal class TextIdProfileSwitchUpdater : IOneTimeProfileSwitchUpdater
  {
    #region Implementation of IProfileSwitchUpdater
    private PELTELOR.ElreVia.TextList.ITextListObject _textList;

    public void StartCheckForUpdate(int projectHandle)
    {
      // The primary project may be absent; then, as for any other project, the list stays null.
      if (SystemInstances.Engine.Projects.PrimaryProject != null && projectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle)
      {
        _textList = (PELTELOR.ElreVia.TextList.ITextListObject)SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, Utilities.GlobalTextListGuid).Object;
      }
      else
      {
        _textList = null;
      }
    }

    public void Update(IVisualObject vo)
    {
      IVisualElemList2 visElemList = (IVisualElemList2)vo.VisualElemList;
      // fForce asks the element list to update regardless of its current state.
      visElemList.Update(VisualUpdateFlags.fForce);
    }

    public bool IsToUpdate(IVisualObject vo)
    {
      if (Utilities.NoPoolObjects)
        return false;
      if (_textList == null)
      {
        return false;
      }

      // The stub is fetched from the object manager by the object's project handle and GUID, which
      // is what the text ID check works on.
      IMetaObjectStub visu = SystemInstances.ObjectMgr.GetMetaObjectStub(vo.MetaObject.ProjectHandle, vo.MetaObject.ObjectGuid);
      return !Utilities.AllTextIdsOkInVisualization(visu, _textList);
    }

    public void EndCheckForUpdate()
    {
      _textList = null;
    }

    public int Ordinal
    {
      get
      {
        // Largest of the ordinals these updaters return (100, 200 and 10000).
        return 10000;
      }
    }

    public void SetProfiles(VisualizationProfile oldProfile, VisualizationProfile newProfile)
    {
      //none needed, since its the last one
    }

    #endregion
  }
}
