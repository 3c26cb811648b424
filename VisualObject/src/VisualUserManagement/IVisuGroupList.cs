/*
 * Describes the group collection: groups are reached by id or by name, created with or without
 * their settings, added at an index, removed by index or id, moved, listed as an array, cleared
 * and enumerated.
 */
using System;
using System.Collections;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The groups of the visualisation user management.</summary>
    public interface IVisuGroupList : IEnumerable
    {
        IVisuGroup this[int id] { get; }

        IVisuGroup this[string stName] { get; }

        IVisuGroup Create(string stName);

        IVisuGroup Create(string stName, bool bAutoLogOff, int iLogOffTime, TimeUnit eTimeUnit, bool bRightChangeUser, string stDescription);

        void AddGroupToObject(IVisuGroup group, int Index, IVisuUserManagement userMgmt);

        void RemoveGroupByIndex(int index);

        void RemoveGroupById(int id);

        void MoveGroup(int iOldIndex, int iNewIndex);

        string AddGroupNameToGlobalTextList(Guid searchingObject, string name);

        IVisuGroup[] GetAll();

        void ClearGroupList();
    }
}
