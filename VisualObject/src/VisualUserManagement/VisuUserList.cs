/*
 * Keeps an ordered list of visualization users. Callers can create users, look them up by id or
 * name, add, move, regroup and remove them, and write the whole list to a text dump. The create
 * methods use the user management service to turn a name or password into an MD5 hash, but they
 * don't add the new user to the list. Adding a user checks the management's user list for a
 * duplicate name and gets a new id for a user whose id is -1. Dump writes a version line, then one
 * semicolon-separated line per user, then an MD5 hash of that same text with a fixed extra word
 * added.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;

using char_t = System.Char;
using uchar_t = System.Char;

namespace PELTELOR.ElreVia.VisualObject.VisualUserManagement
{
    using PELTELOR.ElreVia.Core.Components;

    /// <summary>
    /// Implementation of the interface IVisuUserList.
    /// </summary>
    [TypeGuid("{63F1C5CC-68C6-498D-A3F4-1430AF57D0EE}")]
    [StorageVersion("3.5.2.0")]
    public class VisuUserList : GenericObject2, IVisuUserList
    {
        /// <summary>
        /// The name and the version of the dump file.
        /// </summary>
        private static string VERSION_VISUUSERMGMTDB = "V1.0.0.0";

        /// <summary>
        /// The extra word  for the dump file.
        /// </summary>
        private static string EXTRA_WORD = "{4712A705-E674-41EB-896F-79D48077A18C}";
        #region Fields
        /// <summary>
        /// The list of users.
        /// !!!Must be the last field because of storage!!!(demand from storage)
        /// </summary>
        [DefaultSerialization("UserList")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.2.0")]
        private ArrayList _userlist = new ArrayList();
        #endregion

        #region interface for VisuUserManagement
        /// <summary>
        /// When bCreateDefaultPW is false the password stays empty. When it is true, the password
        /// is the MD5 hash of the name, so user "op" is stored with GetMD5Hash("op").
        /// </summary>
        public IVisuUser Create(string stName, bool bCreateDefaultPW)
        {
            string stPassword = string.Empty;

            if (bCreateDefaultPW)
            {
                IVisuUserManagement service = (IVisuUserManagement)ComponentManager.Singleton.CreateInstance(Guids.VisuUserManagement);
                //if bCreateDefaultPW, then the default password is the MD5 of the user name
                stPassword = service.GetMD5Hash(stName);
            }

            return new VisuUser(stName, stPassword);
        }

        /// <summary>
        /// When bEncryptPW is false, stPassword is stored exactly as passed. When it is true, it is
        /// replaced by its MD5 hash.
        /// </summary>
        public IVisuUser Create(string stName, string stFullName, string stPassword,
            string stGroup, string stDescription, bool bDeactive, bool bEncryptPW)
        {
            if (bEncryptPW)
            {
                IVisuUserManagement service = (IVisuUserManagement)ComponentManager.Singleton.CreateInstance(Guids.VisuUserManagement);
                //if bEncryptPW, then the password is stored as its MD5 hash
                stPassword = service.GetMD5Hash(stPassword);
            }

            return new VisuUser(stName, stFullName, stPassword, stGroup, stDescription, bDeactive);
        }

        /// <summary>
        /// Searches the list in order and returns the first user with a matching Id, or null if no
        /// user has that id.
        /// </summary>
        public IVisuUser this[int id]
        {
            get
            {
                foreach (IVisuUser user in this._userlist)
                {
                    if (user.Id.Equals(id))
                    { return user; }
                }
                return null;
            }
        }

        /// <summary>
        /// Compares names with string.Equals, so the match is case-sensitive. Returns null when no
        /// user has the name.
        /// </summary>
        public IVisuUser this[string stName]
        {
            get
            {
                foreach (IVisuUser user in this._userlist)
                {
                    if (user.Name.Equals(stName))
                    { return user; }
                }
                return null;
            }
        }

        public void RemoveUserByUserid(int id)
        {
            VisuUser user = this[id] as VisuUser;
            // An unknown id throws, carrying "UserIdNotInUserList", instead of being ignored.
            if (null == user) { throw new ArgumentNullException("UserIdNotInUserList"); }

            this._userlist.Remove(user);
        }

        /// <summary>
        /// An unknown id is ignored, and nothing changes.
        /// </summary>
        public void ChangeGroupNameInUser(int id, string newGroup)
        {
            VisuUser user = this[id] as VisuUser;
            if (null != user)
            {
                user.Group = newGroup;
                // The user is removed and put back at the same index, so its position in the list
                // stays the same after the group change.
                int iindex = this._userlist.IndexOf(user);
                this._userlist.RemoveAt(iindex);
                this._userlist.Insert(iindex, user);
            }
        }

        public void AddUserToObject(IVisuUser user, int index, IVisuUserManagement userMgmt)
        {
            // The duplicate check looks in userMgmt's user list, not in this one. On a match, only
            // an information message is shown and nothing is added.
            if (null != userMgmt.GetUser()[user.Name])
            {
                SystemInstances.MessageService.Information(Strings.NameAlreadyExists, "VisualObject_NameAlreadyExists_Info");
                return;
            }
            // An id of -1 means the user has no id yet, so it takes the next id from userMgmt.
            if (-1 == user.Id)
            {
                user.Id = userMgmt.GetNewUserId();
            }
            // An index of -1 appends the user. Any other index inserts before that position, so it
            // must be between 0 and Count.
            if (-1 == index)
            {
                this._userlist.Add(user);
                return;
            }
            this._userlist.Insert(index, user);
        }

        /// <summary>
        /// Both indexes refer to the list as it is before the removal. For example, moving 0 to 2
        /// in [A,B,C] removes A to give [B,C], then inserts at 2 to give [B,C,A].
        /// </summary>
        public void MoveUser(int iOldIndex, int iNewIndex)
        {
            VisuUser myUser = (VisuUser)this._userlist[iOldIndex];
            if (null == myUser) { return; }
            this._userlist.RemoveAt(iOldIndex);
            this._userlist.Insert(iNewIndex, myUser);
        }

        #endregion

        public VisuUserList()
        { }

        public IVisuUser[] GetAll()
        {
            // The array is a new copy, so changing it doesn't change the list, but the user
            // objects in it are the same ones.
            IVisuUser[] ausersResult = new IVisuUser[_userlist.Count];
            _userlist.CopyTo(ausersResult, 0);
            return ausersResult;
        }

        public IEnumerator GetEnumerator()
        {
            // Iterates over the GetAll copy, so the list can be changed during the loop without
            // breaking it.
            return this.GetAll().GetEnumerator();
        }

        #region IUserList implementation
        /// <summary>
        /// Dumps the contents of the visu user management object to a text stream. 
        /// </summary>
        /// <param name="textwriter">The text stream to dump to.</param>
        /// <param name="groups">the group list</param>
        /// <param name="UserMgmt">the user management object</param>
        public void Dump(TextWriter textwriter, IVisuGroupList groups, IVisuUserManagement UserMgmt)
        {
            const char separator = ';';
            int iGroupId = -1;
            string stHashMd5 = string.Empty;

            // st collects exactly the text written to textwriter, so the final hash covers
            // everything in the dump.
            string st = string.Empty;
            // first the version
            textwriter.Write(VERSION_VISUUSERMGMTDB);
            textwriter.Write("\r\n");
            st += VERSION_VISUUSERMGMTDB;
            st += "\r\n";

            foreach (IVisuUser user in this._userlist)
            {
                textwriter.Write(user.Name);
                textwriter.Write(separator);

                st += user.Name;
                st += separator;

                textwriter.Write(user.FullName);
                textwriter.Write(separator);

                st += user.FullName;
                st += separator;

                textwriter.Write(user.Password);
                textwriter.Write(separator);

                st += user.Password;
                st += separator;

                // The group is written as its numeric id, or as -1 when groups has no group with
                // that name.
                iGroupId = this.GetGroupId(groups, user.Group);
                textwriter.Write(iGroupId);
                textwriter.Write(separator);
                st += iGroupId;
                st += separator;

                bool bDeactive = user.IsDeactivated;
                // A finished line looks like "op;Operator;hash;3;FALSE" followed by CRLF.
                textwriter.Write(bDeactive.ToString().ToUpper());
                textwriter.Write("\r\n");
                st += bDeactive.ToString().ToUpper();
                st += "\r\n";
            }

            // The extra word goes only into the hashed text and is never written out. The hash
            // ends the dump with no line break after it.
            st += EXTRA_WORD;
            stHashMd5 = UserMgmt.GetMD5Hash(st);
            textwriter.Write(stHashMd5);
        }

        /// <summary>
        /// Clears the userlist to an empty list.
        /// </summary>
        public void ClearUserList()
        {
            this._userlist.Clear();
        }
        #endregion

        #region private helper
        /// <summary>
        /// return the corresponding id of the group name.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="groupname"></param>
        /// <returns></returns>
        private int GetGroupId(IVisuGroupList groups, string groupname)
        {
            // Returns the id of the first group whose name matches groupname exactly
            // (case-sensitive), or -1 when none does.
            int iResult = -1;
            foreach (IVisuGroup group in groups)
            {
                if (group.Name.Equals(groupname))
                {
                    iResult = group.Id;
                    return iResult;
                }
            }
            return iResult;
        }

        #endregion
    }
}
