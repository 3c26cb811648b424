/*
 * Owns one user list, one group list and the counters that hand out new user and group ids, and
 * hashes text with MD5 for passwords and dumps. Other objects reach the lists through GetUser and
 * GetGroups and take ids through GetNewUserId and GetNewGroupId, as VisuUserList.AddUserToObject
 * does. The counters move only when an id is taken or when a caller sets them directly.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Text;


using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;

using char_t = System.Char;
using uchar_t = System.Char;

namespace PELTELOR.ElreVia.VisualObject.VisualUserManagement
{
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Utilities;

    /// <summary>
    /// Implementation of the interface IVisuUserManagement.
    /// </summary>
    [TypeGuid("{F1A7C401-B0C5-42EC-993A-FE48F4235864}")]
    [SystemInterface("PELTELOR.ElreVia.VisualObject.IVisuUserManagement")]
    [StorageVersion("3.5.2.0")]
    public class VisuUserManagement : GenericObject2, IVisuUserManagement2
    {

        /// <summary>
        /// Determines the debug property ChangeToStartVisuAtLogout. 
        /// </summary>
        [DefaultSerialization("ChangeToStartVisuAtLogout")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageDefaultValue(false)]
        [StorageVersion("3.5.3.0")]
        private bool _ChangeToStartVisuAtLogout = false;

        #region Properties

        /// <summary>
        /// Gets the list of users.
        /// </summary>
        public VisuUserList UserList
        {
            get
            { return this._userList; }
        }

        /// <summary>
        /// Gets the list of groups.
        /// </summary>
        public VisuGroupList GroupList
        {
            get
            { return this._groupList; }
        }
        #endregion

        #region fields

        /// <summary>
        /// The counter for the ids of the groups.
        /// <example><c>group1</c> has the new of <c>1</c>.</example>
        /// </summary>
        [DefaultSerialization("GroupIdCounter")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.2.0")]
        private Int32 _GroupIdCounter = 1;

        /// <summary>
        /// The counter for the ids of the users.
        /// <example><c>user1</c> has the new of <c>1</c>.</example>
        /// </summary>
        [DefaultSerialization("UserIdCounter")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.2.0")]
        private Int32 _UserIdCounter = 0;

        /// <summary>
        /// The list of users
        /// </summary>
        [DefaultSerialization("UserList")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.2.0")]
        private VisuUserList _userList = new VisuUserList();

        /// <summary>
        /// The list of groups.
        /// </summary>
        [DefaultSerialization("GroupList")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.2.0")]
        private VisuGroupList _groupList = new VisuGroupList();
        #endregion  

        public VisuUserManagement()
        {
        }

        #region IVisuUserMgmt
        public IVisuUserList GetUser()
        {
            return this.UserList;
        }

        public IVisuGroupList GetGroups()
        {
            return this.GroupList;
        }

        public int GetNumberofGroups()
        {
            // Counts by building a copy of the list through GetAll and reading its length.
            return this._groupList.GetAll().GetLength(0);
        }

        public int GetNumberofUsers()
        {
            return this._userList.GetAll().GetLength(0);
        }

        public int GetNewGroupId()
        {
            // Returns the current counter and then advances it. Group ids start at 1 and user ids
            // at 0, so the first new user gets 0 and leaves the user counter at 1.
            return _GroupIdCounter++;
        }

        public int GetNewUserId()
        {
            return _UserIdCounter++;
        }

        public int GetActualGroupId()
        {
            // Reads the next id to be handed out without taking it.
            return _GroupIdCounter;
        }

        public void SetActualGroupId(int ID)
        {
            // The next GetNewGroupId returns exactly ID; no check is made against ids already in
            // the group list.
            _GroupIdCounter = ID;
        }
        public int GetActualUserId()
        {
            return _UserIdCounter;
        }

        public void SetActualUserId(int ID)
        {
            _UserIdCounter = ID;
        }

        public string GetMD5Hash(string stToEncrypt)
        {
            // Hashes the UTF-16 little-endian bytes of the text, so the result differs from an MD5
            // of the same text's UTF-8 bytes; a null string throws from GetBytes. Each of the 16
            // hash bytes becomes two uppercase hex digits, giving a 32-character string.
            byte[] buffer = Encoding.Unicode.GetBytes(stToEncrypt);
            System.Security.Cryptography.MD5 cryptMd5 = System.Security.Cryptography.MD5.Create();
            byte[] cryptBuffer = cryptMd5.ComputeHash(buffer);
            LStringBuilder myBuilder = new LStringBuilder();

            foreach (byte myByte in cryptBuffer)
            {
                myBuilder.AppendFormat("{0:X2}", myByte);
            }

            return myBuilder.ToString();
        }

        public bool ChangeToStartVisuAtLogout
        {
            get
            {
                return this._ChangeToStartVisuAtLogout;
            }
            set
            {
                this._ChangeToStartVisuAtLogout = value;
            }
        }


        #endregion
    }
}
