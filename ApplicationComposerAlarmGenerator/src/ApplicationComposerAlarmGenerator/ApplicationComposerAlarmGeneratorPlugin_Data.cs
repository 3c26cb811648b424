/*
 * Holds the stored data for alarm generation. AlarmCleanup records GUIDs of objects to delete, and
 * Clean later removes those that still exist from the primary project. AlarmGenData maps a GUID to
 * an AlarmCreatorGenData. That record holds alarm-class GUIDs keyed by string, an alarm group GUID
 * and a nested VisuCreatorGenData. Every field is serialized under a fixed name and duplicated
 * deeply.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

using PELTELOR.ElreVia.Composer;

using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerAlarmGenerator
{
  [TypeGuid("{9DE9E73F-103D-4EF6-AD15-A36037B07B0D}")]
  [StorageVersion("3.5.4.0")]
  public class AlarmCleanup : GenericObject2, ICleanupAction
  {
    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("gdApp")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    Guid m_gdApp;

    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("DeleteObjs")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    List<Guid> m_DeleteObjs;

    public AlarmCleanup()
    {
      this.m_gdApp = Guid.Empty;
      this.m_DeleteObjs = new List<Guid>();
    }

    public AlarmCleanup(Guid gdApp)
    {
      this.m_gdApp = gdApp;
      this.m_DeleteObjs = new List<Guid>();
    }

    public void AddDeletion(Guid gd)
    {
      m_DeleteObjs.Add(gd);
    }

    public void Clean()
    {
      int ixPrim = GH.PrimaryProject;
      // Walking the list in reverse removes the most recently added object first: after
      // AddDeletion(A) then AddDeletion(B), B is removed before A.
      foreach (Guid gd in Fun.Reversed<Guid>(m_DeleteObjs))
      {
        // The existence check skips duplicates and objects already gone, so RemoveObject is only
        // called for objects still in the project.
        if (GH.OM.ExistsObject(ixPrim, gd))
        {
          GH.OM.RemoveObject(ixPrim, gd);
        }
      }
    }
  }

  [TypeGuid("{D458F1B7-CE63-400E-B098-4D1FA8D5ACA0}")]
  [StorageVersion("3.5.4.0")]
  public class AlarmGenData : GenericObject2
  {
    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("CreatorData")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    Dictionary<Guid, AlarmCreatorGenData> m_CreatorData;

    public AlarmGenData()
    {
      this.m_CreatorData = new Dictionary<Guid, AlarmCreatorGenData>();
    }

    /// <summary>
    /// This returns the live dictionary, so a caller's additions change the stored data directly.
    /// </summary>
    public IDictionary<Guid, AlarmCreatorGenData> CreatorData
    {
      get { return this.m_CreatorData; }
    }
  }

  [TypeGuid("{D601CE87-E74B-4286-8216-65C4EEDEE01C}")]
  [StorageVersion("3.5.4.0")]
  public class AlarmCreatorGenData : GenericObject2
  {
    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("gdClasses")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    Dictionary<string, Guid> m_gdClasses;

    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("VisuCreator")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    VisuCreatorGenData m_VisuCreatorData;

    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("gdGroup")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    Guid m_gdGroup;

    public AlarmCreatorGenData()
    {
      this.m_gdClasses = new Dictionary<string, Guid>();
      // The nested record is created here and has no setter, so VisuCreatorData is never null
      // after construction.
      this.m_VisuCreatorData = new VisuCreatorGenData();
      this.m_gdGroup = Guid.Empty;
    }

    /// <summary>
    /// This returns the live dictionary, so entries added by callers are stored with this object.
    /// </summary>
    public IDictionary<string, Guid> AlarmClasses
    {
      get { return this.m_gdClasses; }
    }

    public VisuCreatorGenData VisuCreatorData
    {
      get { return this.m_VisuCreatorData; }
    }

    /// <summary>
    /// This stays Guid.Empty until a caller assigns a group.
    /// </summary>
    public Guid AlarmGroup
    {
      get { return this.m_gdGroup; }
      set { this.m_gdGroup = value; }
    }
  }

  [TypeGuid("{B5CC7362-29F9-436E-BE88-A347B299E3BF}")]
  [StorageVersion("3.5.4.0")]
  public class VisuCreatorGenData : GenericObject2
  {
    [StorageIgnorable]
    [StorageVersion("3.5.4.0")]
    [DefaultSerialization("gdVisu")]
    [DefaultDuplication(DuplicationMethod.Deep)]
    Guid m_gdVisu;

    public VisuCreatorGenData()
    {
      this.m_gdVisu = Guid.Empty;
    }

    /// <summary>
    /// This stays Guid.Empty until the setter is used.
    /// </summary>
    public Guid VisuGuid
    {
      get { return this.m_gdVisu; }
      set { this.m_gdVisu = value; }
    }
  }
}
