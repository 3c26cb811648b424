/*
 * Holds one visualization user: name, full name, password text, group name, description,
 * deactivation flag and numeric id, each kept in a field that carries serialization and
 * duplication attributes. The string setters reject null with ArgumentNullException and store
 * anything else. The constructors go through these setters, so passing null to a constructor fails
 * the same way. The id starts at -1 until the owning list assigns one, and the name starts null,
 * so a freshly built user reports IsEmpty until a name is set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using static PELTELOR.ElreVia.Core.SystemInstances;

namespace PELTELOR.ElreVia.VisualObject.VisualUserManagement
{
    using PELTELOR.ElreVia.Core.Components;

    /// <summary>
    /// Implementation of the interface <see cref="IVisuUser"/>
    /// </summary>
    [TypeGuid("{050E44ED-396F-4DE1-93AF-4790D44C8A3C}")]
    [StorageVersion("3.5.2.0")]
    public class VisuUser : GenericObject2, IVisuUser
    {
        #region Properties
        /// <summary>
        /// Gets the Id of the user name.
        /// </summary>
        public int Id
        {
            get
            { return this._id; }
            set
            {
                // Assigning -1 is silently ignored, so once an id is set it cannot return to the
                // unset value. A new user keeps -1 until VisuUserList.AddUserToObject replaces it.
                if (value != -1) // -1 is reserved for an empty entry
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// Gets the name of the user name.
        /// </summary>
        public string Name
        {
            get
            {
                // Returns null for a user built with the parameterless constructor, because only
                // _stName defaults to null while the other strings default to empty.
                return this._stName;
            }
            set
            {
                if (null == value) { throw new ArgumentNullException(); }
                // The comparison only skips storing an equal string; the visible value is the same
                // either way.
                if (value != this._stName)
                {
                    this._stName = value;
                }
            }
        }

        /// <summary>
        /// Gets the fullName of the user name.
        /// </summary>
        public string FullName
        {
            get
            { return this._stFullName; }
            set
            {
                if (null == value) { throw new ArgumentNullException(); }
                if (value != this._stFullName)
                {
                    this._stFullName = value;
                }
            }
        }

        /// <summary>
        /// Gets the password of the users.
        /// </summary>
        public string Password
        {
            get
            {
                // Returns whatever text was stored. VisuUserList.Create may have passed either an
                // MD5 hex string or the plain text, and this class does not tell them apart.
                return this._stPassword;
            }
            set
            {
                if (null == value) { throw new ArgumentNullException(); }
                if (value != this._stPassword)
                {
                    this._stPassword = value;
                }
            }
        }

        /// <summary>
        /// Gets the group identification.
        /// </summary>
        public string Group
        {
            get
            {
                return this._stGroup;
            }
            set
            {
                // The group is kept by name; VisuUserList.Dump turns it into a group id when
                // writing.
                if (null == value) { throw new ArgumentNullException(); }
                if (value != this._stGroup)
                {
                    this._stGroup = value;
                }
            }
        }
        /// <summary>
        /// Gets the description of the users.
        /// </summary>
        public string Description
        {
            get
            {
                return this._stDescription;
            }
            set
            {
                if (null == value) { throw new ArgumentNullException(); }
                if (value != this._stDescription)
                {
                    this._stDescription = value;
                }
            }
        }
        /// Gets <see langword="true"/> if a user is deactivated, otherwise <see langword="false"/>
        public bool IsDeactivated
        {
            get
            {
                // No null check is needed here, unlike the string properties, because a bool
                // cannot be null.
                return this._bDeactivated;
            } set { this._bDeactivated = value; }
        }

        /// Gets <see langword="true"/> if a user is an empty entry, otherwise <see langword="false"/>
        public bool IsEmpty
        {
            get
            {
                // True for a null or empty name, so an entry whose name was set to an empty string
                // also counts as empty.
                return String.IsNullOrEmpty(this._stName);
            }
        }
        #endregion

        #region Fields.
        /// <summary>
        /// <see langword="true"/> if user is deactivated. <see langword="false"/> if active. (only activated users are able to use visu)
        /// </summary>
        [DefaultSerialization("IsDeactivated")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private bool _bDeactivated = false;

        /// <summary>
        /// The id of the user.
        /// </summary>
        [DefaultSerialization("Id")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private Int32 _id = -1;

        /// <summary>
        /// The name of the user.
        /// </summary>
        [DefaultSerialization("Name")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private String _stName = null;

        /// <summary>
        /// The fullname of the user.
        /// </summary>
        [DefaultSerialization("FullName")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private String _stFullName = String.Empty;

        /// <summary>
        /// The password of the user.
        /// </summary>
        [DefaultSerialization("Password")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private String _stPassword = String.Empty;

        /// <summary>
        /// The group the user is associated.
        /// </summary>
        [DefaultSerialization("Group")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private String _stGroup = String.Empty;


        /// <summary>
        /// The description of the user.
        /// </summary>
        [DefaultSerialization("Description")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.5.2.0")]
        private String _stDescription = String.Empty;
        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        public VisuUser()
        {
        }

        /// <summary>
        /// ctor with the name and password
        /// </summary>
        /// <param name="stName"></param>
        /// <param name="stPassword"></param>
        public VisuUser(string stName, string stPassword)
        {
            // Name is set before Password, so a null name throws before the password is checked.
            // All other fields keep their defaults, including the id of -1.
            this.Name = stName;
            this.Password = stPassword;
        }

        /// <summary>
        /// ctor with all attributes.
        /// </summary>
        /// <param name="stName">the name of the user.</param>
        /// <param name="stFullName">the full name of the users</param>
        /// <param name="stPassword">the password.</param>
        /// <param name="stGroup">the associate group id</param>
        /// <param name="stDescription">the description.</param>
        /// <param name="bDeactive">if the user is deactived or not</param>
        public VisuUser(string stName, string stFullName, string stPassword,
            string stGroup, string stDescription, bool bDeactive)
        {
            // Each setter throws on a null string, so the first null argument in this order stops
            // construction.
            this.Name = stName;
            this.FullName = stFullName;
            this.Password = stPassword;
            this.Group = stGroup;
            this.Description = stDescription;
            this.IsDeactivated = bDeactive;
        }
    }
}
