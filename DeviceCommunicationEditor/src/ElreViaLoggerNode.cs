/*
 * Wraps one ILogEntry and its ILogCategory as a leaf row of the tree table. GetValue maps each
 * column index to a severity icon, a short date and time, the entry text, the category name, or a
 * user name. The user name comes from GetUserNameSafe, which resolves the entry's user id against
 * the users of the primary project. It falls back to the name stored in the entry, and returns
 * "<Exception>" if the lookup throws. The node has no children or parent, and edits to it are
 * silently ignored.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Logging;
using PELTELOR.ElreVia.UserManagement;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class ElreViaLoggerNode : AbstractLoggerNode, ITreeTableNode
	{
		
		/// <summary>
		/// Set only in the constructor; every property and column value reads from these.
		/// </summary>
		private ILogEntry _entry;
		private ILogCategory _category;
	    private AbstractTreeTableModel _model;

        #region COLUMNINDEX

        /// <summary>
        /// Extends the four base column indices with a fifth column for the user.
        /// </summary>
        public const int COLUMNINDEX_USER = 4;
	    #endregion

	    public ElreViaLoggerNode(ILogEntry entry, ILogCategory category, AbstractTreeTableModel model)
		{
			this._entry = entry;
			this._model = model;
            this._category = category;
		}

        public ILogCategory Category
	    {
	        get { return this._category; }
	    }

	    /// <summary>
	    /// Maps the entry severity to a lower-case word; Message becomes "text", and Debug or any
	    /// unlisted severity falls through to the empty string.
	    /// </summary>
	    public string GetSeverity()
		{
			string rc = String.Empty;

			switch (this._entry.Severity)
			{
				case LogSeverity.Error:
					{
						rc = "error";
						break;
					}
				case LogSeverity.Exception:
					{
						rc = "exception";
						break;
					}
				case LogSeverity.FatalError:
					{
						rc = "fatal error";
						break;
					}
				case LogSeverity.Information:
					{
						rc = "information";
						break;
					}
				case LogSeverity.Message:
					{
						rc = "text";
						break;
					}
				case LogSeverity.Warning:
					{
						rc = "warning";
						break;
					}
			}

			return rc;
		}
        
        /// <summary>
        /// Empty when the entry does not implement IUserInformation.
        /// </summary>
        public string GetUser()
        {
            return GetUserNameSafe(_entry as IUserInformation);
        }

        public string GetComponent()
        {
            return this.Category.Name;
        }


		public string GetTimeStamp()
		{
			return this._entry.TimeStamp.ToString();
		}

        public override string Description
        {
            get { return this._entry.Text; }
        }

        public override string ComponentName
        {
            get { return GetComponent(); }
        }

        public override DateTime TimeStamp
        {
            get { return this._entry.TimeStamp; }
        }

        /// <summary>
        /// This node type has no entry handle, so it always reports 0.
        /// </summary>
        public override uint EntryHandle
        {
            get { return 0; }
        }

        public override string Severity
        {
            get { return this.GetSeverity(); }
        }
		
		public string GetDescription()
		{
			return this._entry.Text;
		}

	    public ILogEntry Entry
	    {
	        get { return _entry; }
	    }


	    #region ITreeTableNode Members

	    /// <summary>
	    /// Always a leaf: no children, no index for any node, and GetChild returns null.
	    /// </summary>
	    public int ChildCount
	    {
            get { return 0; }
	    }

	    public ITreeTableNode GetChild(int nIndex)
	    {
	        return null;
	    }

	    public int GetIndex(ITreeTableNode node)
	    {
	        return -1;
	    }

	    /// <summary>
	    /// Column 0 gives an icon cell, 1 to 3 give strings, and 4 gives the user name; any other
	    /// index throws ArgumentOutOfRangeException.
	    /// </summary>
	    public object GetValue(int nColumnIndex)
	    {
	        switch (nColumnIndex)
	        {
                case COLUMNINDEX_SEVERITY:
                    {
                        System.Drawing.Image img = null;
                        switch (this._entry.Severity)
                        {
                            case LogSeverity.Information:
                                {
                                    img = AbstractLoggerNode.IMAGE_INFO;
                                    break;
                                }
                            // FatalError shares the error icon, while Message and unlisted
                            // severities get the empty image.
                            case LogSeverity.FatalError:
                            case LogSeverity.Error:
                                {
                                    img = AbstractLoggerNode.IMAGE_ERROR;
                                    break;
                                }
                            case LogSeverity.Warning:
                                {
                                    img = AbstractLoggerNode.IMAGE_WARNING;
                                    break;
                                }
                            case LogSeverity.Exception:
                                {
                                    img = AbstractLoggerNode.IMAGE_EXCEPTION;
                                    break;
                                }
                            case LogSeverity.Debug:
                                {
                                    img = AbstractLoggerNode.IMAGE_DEBUG;
                                    break;
                                }
                            default:
                                {
                                    img = AbstractLoggerNode.IMAGE_EMPTY;
                                    break;
                                }
                        }
                        // The severity is shown by the image alone; the label is left empty.
                        return new IconLabelTreeTableViewCellData(img, String.Empty);
                    }
                case COLUMNINDEX_TIMESTAMP:
                    {
                        // Short date and short time, joined by a space and formatted by the
                        // current culture.
                        return String.Format("{0} {1}", this._entry.TimeStamp.ToShortDateString(), this._entry.TimeStamp.ToShortTimeString());
                    }
                case COLUMNINDEX_DESCRIPTION:
                    {
                        string stDescription = this._entry.Text;
                        return stDescription;
                    }
                case COLUMNINDEX_CMPID:
                    {
                        return this.Category.Name;
                    }
                case COLUMNINDEX_USER:
                    {
                        return GetUserNameSafe(_entry as IUserInformation);
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException("nColumnIndex");
                    }
	        }
	    }

	    public bool HasChildren
	    {
            get { return false; }
	    }

	    public bool IsEditable(int nColumnIndex)
	    {
            return false;
	    }

	    public ITreeTableNode Parent
	    {
            get { return null; }
	    }

	    /// <summary>
	    /// Writes are ignored instead of rejected, matching IsEditable returning false for every
	    /// column.
	    /// </summary>
	    public void SetValue(int nColumnIndex, object value)
	    {
	    }

	    public void SwapChildren(int nIndex1, int nIndex2)
	    {
	    }

	    #endregion

        /// <summary>
        /// First checks for a missing user interface and for no open primary project, returning the
        /// empty string in both cases. Then the user id is looked up in that project's users: a
        /// found user gives user.Name, a null result gives the name stored in the entry.
        /// </summary>
        private string GetUserNameSafe(IUserInformation info)
        {
            try
            {
                if (info == null)
                {
                    return String.Empty;
                }

                if (APEnvironment.Engine.Projects.PrimaryProject == null)
                {
                    return String.Empty;
                }

                // Any exception from this indexer or the user service is caught below.
                IUser user = APEnvironment.UserManagement.GetUsers(APEnvironment.Engine.Projects.PrimaryProject.Handle)[info.UserId];

                if (user == null)
                {
                    return info.UserName;
                }
                else
                {
                    return user.Name;
                }
            }
            catch
            {
                // A failed lookup shows this marker text in the user column instead of propagating
                // the exception.
                return "<Exception>";
            }
        }
	}
	
}
