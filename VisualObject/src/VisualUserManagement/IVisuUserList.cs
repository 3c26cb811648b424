using System;
using System.Collections;
using System.IO;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The users of the visualisation user management.</summary>
    public interface IVisuUserList : IEnumerable
    {
        IVisuUser this[int id] { get; }

        IVisuUser this[string stName] { get; }

        IVisuUser Create(string stName, bool bCreateDefaultPW);

        IVisuUser Create(string stName, string stFullName, string stPassword, string stGroup, string stDescription, bool bDeactive, bool bEncryptPW);

        void RemoveUserByUserid(int id);

        void ChangeGroupNameInUser(int id, string newGroup);

        void AddUserToObject(IVisuUser user, int index, IVisuUserManagement userMgmt);

        void MoveUser(int iOldIndex, int iNewIndex);

        IVisuUser[] GetAll();

        /// <summary>Writes the user file that the controller reads, closed by a checksum.</summary>
        void Dump(TextWriter textwriter, IVisuGroupList groups, IVisuUserManagement UserMgmt);

        void ClearUserList();
    }
}
