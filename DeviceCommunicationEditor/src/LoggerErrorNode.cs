/*
 * Builds a fixed message row for logger conditions such as overflow, connection failure or an
 * unsupported logger, or for a custom text. The constructor turns the LoggerError value into
 * localised text from Strings, mostly framed by "---". GetValue shows that text in the description
 * column, an info icon for overflow, and empty cells elsewhere. The node is a read-only leaf, and
 * SetValue and GetChild throw.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class LoggerErrorNode : AbstractLoggerNode, ITreeTableNode
	{
		private string _stError; 
		private LoggerError _eType;
		
		public LoggerError ErrorType
		{
			get { return _eType; }
		}

        public override string Description
        {
	        get { return _stError; }
        }

        public override string ComponentName
        {
	        get { return String.Empty; }
        }

        public override DateTime TimeStamp
        {
	        // No time is attached to these rows, so the minimum DateTime stands in for sorting or
	        // display.
	        get { return System.DateTime.MinValue; }
        }

        public override uint EntryHandle
        {
	        get { return 0x00; }
        }

        public override string Severity
        {
	        get 
	        {
                // Only an overflow reports a severity word; every other error kind gives the empty
                // string.
                if (_eType == LoggerError.OVERFLOW)
                {
                    return "Overflow";
                }
                return String.Empty;
	        }
        }

		/// <summary>
		/// The parameter values are only used by the two formatted cases below.
		/// </summary>
		internal LoggerErrorNode(LoggerError eError, params string[] parameter)
		{
			_eType = eError;
			switch (eError)
			{
				case LoggerError.OVERFLOW:
					_stError = "--- " + Strings.LoggerErr_Overflow + " ---";
					// The upper-casing is applied to the whole framed text, including the dashes.
					_stError = _stError.ToUpperInvariant();
					break;

				case LoggerError.LOGGING_NOT_SUPPORTED:
					_stError = "--- " + Strings.LoggerErr_NotSupported + " ---";
					break;
					
				case LoggerError.CONNECTION_FAILED:
					_stError = "--- " +  Strings.LoggerErr_ConnectFailed + " ---";
					// The parameters fill the format placeholders of the resource text; a
					// placeholder index with no matching parameter makes String.Format throw
					// FormatException.
					_stError = String.Format(_stError, parameter);
					break;

				case LoggerError.GETTING_LOGGERNAMES_FAILED:
					_stError = "--- " + Strings.LoggerErr_GetLoggerNames + " ---";
					_stError = String.Format(_stError, parameter);
					break;

				case LoggerError.DEVICE_DISCONNECTED:
					// The only message shown without the "---" frame.
					_stError = Strings.LoggerErr_DeviceDisconnected;
					break;

				// CUSTOM or any unlisted value leaves _stError null, so Description returns null
				// for such a node.
				default:
					break;
			}
		}

		/// <summary>
		/// Free-text variant: the type is fixed to CUSTOM and the text is framed the same way as
		/// the resource messages.
		/// </summary>
		internal LoggerErrorNode(string stError)
		{
			_eType = LoggerError.CUSTOM;
			_stError = "--- " + stError + " ---";
		}


		#region ITreeTableNode Members

		public int ChildCount
		{
            get { return 0; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
            throw new InvalidOperationException("This node doesn't have any childnodes");
		}

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				// An overflow row shows the info icon, and every other error kind shows the empty
				// image.
				case 0:
					if (_eType == LoggerError.OVERFLOW)
					{
						return new IconLabelTreeTableViewCellData(AbstractLoggerNode.IMAGE_INFO, "");
					}
					else
					{
						return new IconLabelTreeTableViewCellData(AbstractLoggerNode.IMAGE_EMPTY, "");
					}
				case 1:
					return "";

				case 2:
					return _stError;

				case 3:
					return "";

				default:
					// Any index outside the four base columns throws here.
					throw new IndexOutOfRangeException("nColumnIndex");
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

		public void SetValue(int nColumnIndex, object value)
		{
			throw new InvalidOperationException("This node is not editable");
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}

		#endregion
	}
}
