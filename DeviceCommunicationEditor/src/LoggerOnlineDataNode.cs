/*
 * Tree-table node for one online logger entry, able to show a multi-line message as a parent row
 * with child rows. Construction appends the node to its parent's child list. If the component name
 * is not yet valid, the node waits for the NameChanged event, then runs TranslateText and raises a
 * Changed notification on the model. TranslateText keeps the first line of the translated text as
 * this node's description. It updates, creates or removes children so there is one per later line,
 * raising the matching model events. Only root nodes show severity, time and component; child rows
 * show just their line of text.
 */
using System;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;
using System.Diagnostics;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal class LoggerOnlineDataNode : AbstractLoggerNode, ITreeTableNode, ILoggerPageDataNode
	{
		/// <summary>
		/// Filled both by child constructors, which add themselves here, and by TranslateText; the
		/// order is the display order of the continuation lines.
		/// </summary>
		private LList<LoggerOnlineDataNode> _childNodes = new LList<LoggerOnlineDataNode>();
		
		private ComponentInfo _component;
		private ILoggerEntries _loggerEntry;
		private string _stDescription;
		private OnlineLoggerModel _model;
		private LoggerOnlineDataNode _parent;
		
		/// <summary>
		/// Children receive the parent's model, entry and component, so they share the entry's data
		/// and differ only in description.
		/// </summary>
		public LoggerOnlineDataNode( OnlineLoggerModel model,
		                             LoggerOnlineDataNode parentNode,
		                             ILoggerEntries loggerEntry, 
		                             ComponentInfo componentInfo, 
		                             string stDescription)
		{
			_loggerEntry 	= loggerEntry;
			_component 		= componentInfo;
            _model          = model;
            _parent         = parentNode;
			// Adding here before the child is returned lets the caller look up the new child's
			// index straight away, as TranslateText does.
			if (parentNode != null)
			{
            	parentNode._childNodes.Add(this);
			}

			_stDescription = stDescription;
			
			// The handler is attached only while the component name is unresolved, and it detaches
			// itself on first call, so each node reacts to the name change once.
			if (!_component.IsNameValid)
			{
				_component.NameChanged += OnComponentNameChanged;
			}
		}

	    public ILoggerEntries LoggerEntry
	    {
	        get { return _loggerEntry; }
	    }

	    public UInt32 InfoID
	    {
	        get { return _loggerEntry.InfoID; }
	    }

        public override string Severity
        {
	        get 
	        {
                string rc = String.Empty;

                // FatalError and any other severity not listed give the empty string.
                switch (_loggerEntry.GetSeverity())
                {
                    case LogSeverity.Information:
	                    {
                            rc = "information";
                            break;
	                    }
                    case LogSeverity.Warning:
                        {
                            rc = "warning";
                            break;
                        }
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
                    case LogSeverity.Debug:
                        {
                            rc = "debug";
                            break;
                        }
                }

                return rc;
	        }
        }

        public override DateTime TimeStamp
        {
	        get 
	        {
		        return _loggerEntry.TimeStamp;
	        }
        }

        public override string Description
        {
            get { return _stDescription; }
        }

	    internal void SetDescription(string stDescription)
	    {
	        _stDescription = stDescription;
	    }

        public override string ComponentName
        {
	        get { return _component.Name; }
        }

        public override uint EntryHandle
        {
            get { return _loggerEntry.EntryHandle; }
        }

        public ComponentInfo component
	    {
	        get { return _component; }
	    }

	    private void OnComponentNameChanged(object sender, EventArgs e)
		{
			_component.NameChanged -= OnComponentNameChanged;
			
			TranslateText();
			
			// The index comes from the model's Sentinel and the parent argument is null, so this
			// notification addresses the node as a top-level row.
			_model.RaiseChanged(new TreeTableModelEventArgs(null, _model.Sentinel.GetIndex(this), this));
		}


		#region ITreeTableNode Members

		public int ChildCount
		{
			get { return _childNodes.Count; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			// Throws for an index outside 0 to ChildCount - 1, as the list indexer does.
			return _childNodes[nIndex];
		}

		public int GetIndex(ITreeTableNode node)
		{
			if (node is LoggerOnlineDataNode)
			{
				return _childNodes.IndexOf(node as LoggerOnlineDataNode);
			}
			return -1;
		}

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				// Only top-level rows get a severity icon; continuation rows get the empty image
				// so the icon is not repeated.
				case 0:
					System.Drawing.Image img = null;
					if (_parent == null)
					{
	                	switch (_loggerEntry.GetSeverity())
	                	{
	                    	case LogSeverity.Information:
		                    	{
	                            	img = AbstractLoggerNode.IMAGE_INFO;
	                            	break;
		                    	}
	                    	case LogSeverity.Warning:
	                        	{
	                            	img = AbstractLoggerNode.IMAGE_WARNING;
	                            	break;
	                        	}
	                    	case LogSeverity.Error:
	                        	{
	                            	img = AbstractLoggerNode.IMAGE_ERROR;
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
					}
					else
					{
						img = AbstractLoggerNode.IMAGE_EMPTY;
					}
					
                    return new IconLabelTreeTableViewCellData(img, String.Empty);

				case 1:
                    string stTime = "";
                    // Child rows leave the time column empty.
                    if (_parent == null)
                    {
                        TimeFormat loggerTimeFormat = _loggerEntry.TimeFormat;
                    	switch (loggerTimeFormat)
                    	{
                    		case TimeFormat.Normal:
                    		case TimeFormat.HighAccuracy:
	                        	System.DateTime timeStamp;
	                        	// In UTC mode the stored time is shown as is; otherwise it is
	                        	// converted with the machine's current time zone.
	                        	if (_model.UTCTimeFormat)
	                        	{
	                        	    timeStamp = _loggerEntry.TimeStamp;
	                        	}
	                        	else
	                        	{
	                        		timeStamp = TimeZone.CurrentTimeZone.ToLocalTime(_loggerEntry.TimeStamp);
	                        	}
								// HighAccuracy adds milliseconds after the seconds.
								if( _loggerEntry.TimeFormat == TimeFormat.HighAccuracy )
								{
									stTime = timeStamp.ToString("dd.MM.yyy HH:mm:ss.fff");
								}
								else
								{
									stTime = timeStamp.ToString("dd.MM.yyy HH:mm:ss");
								}
		                
								break;
								
							// Tick-based formats show the raw TimestampTick with a unit suffix,
							// for example 1500 becomes "1500 us". A TimeFormat value not listed
							// here leaves the cell empty.
							case TimeFormat.MicroSeconds:
								stTime = String.Format("{0}{1}", _loggerEntry.TimestampTick, " us");
                                break;
                                
                            case TimeFormat.MilliSeconds:
								stTime = String.Format("{0}{1}", _loggerEntry.TimestampTick, " ms");
                                break;
                                
                            case TimeFormat.NanoSeconds:
								stTime = String.Format("{0}{1}", _loggerEntry.TimestampTick, " ns");
                                break;
						}
                    }

                    return stTime;

				case 2:
                {
                    // A null description is shown as the empty string.
                    string stDescription = "";
                    if (_stDescription != null)
                    {
                        stDescription = _stDescription; 
                    }
                    return stDescription;
                }
                case 3:
                    // The component name appears only on the top-level row.
                    if (_parent == null)
                    {
                    	return _component.Name;
                    }
                    return string.Empty;
                
				default:
					throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get { return _childNodes.Count > 0; }
		}

		public bool IsEditable(int nColumnIndex)
		{
			return false;
		}

		public ITreeTableNode Parent
		{
			get { return _parent; }
		}

		public void SetValue(int nColumnIndex, object value)
		{
			throw new InvalidOperationException("This node is read-only.");
		}

		/// <summary>
		/// Swaps the two list entries in place without raising any model event.
		/// </summary>
		public void SwapChildren(int nIndex1, int nIndex2)
		{
			LoggerOnlineDataNode node = _childNodes[nIndex1];
			_childNodes[nIndex1] = _childNodes[nIndex2];
			_childNodes[nIndex2] = node;
		}

		#endregion
		
		private void TranslateText()
		{
			// Returns for a root or a child node alike, since both hold the same entry and
			// component.
			_stDescription = _model.GetTranslatedString(this);
			
			// Split description in the return string of the function above, if the return string contains carriage returns. The rest of the
			// return string is used for the child nodes.
			// Example: What does one need a watchdog for?\nOne needs a watchdog to prevent the next deadlock or\nto determine some obviously..\nTemperature too high, Data changed at 800x0050, Overload of 30%!..\nCheck coil or adjustment... of device 5 (0xF5)...
			// The split results in createing the following strings:
			// stStrings[0] = "What does one need a watchdog for?"
			// stStrings[1] = "One needs a watchdog to prevent the next deadlock or"
			// stStrings[2] = "to determine some obviously.."
			// stStrings[3] = "Temperature too high, Data changed at 800x0050, Overload of 30.."
			// stStrings[4] = "Check coil or adjustment... of device 5 (0xF5)..."
			// The child node list is not of that length all the time. There the split ends adding a string to an existing
			// description in the list "_childNodes" or the list has the longer than strings from the split, there the childnod is 
			// removed. At last the "_stDescription" will hold the firt string of all (stStrings[0])
			var stStrings = _stDescription.Split(new char[]{'\n'});
			// Text of one line leaves _stDescription unchanged here, and the loop below then
			// removes every existing child.
			if (stStrings.Length > 1)
			{
				_stDescription = stStrings[0];
				for (Int32 i = 1; i < stStrings.Length; i++)
				{
					if (!String.IsNullOrEmpty(stStrings[i]))
					{
						// Piece i belongs to child i - 1: for "A\nB\nC" with one existing child,
						// child 0 is updated to "B" if it differs, and a new child for "C" is
						// appended and announced at index 1.
						if (_childNodes.Count > i - 1)
						{
							LoggerOnlineDataNode node = GetChild(i - 1) as LoggerOnlineDataNode;
							if (node != null && node.Description != stStrings[i])
							{
								node.SetDescription(stStrings[i]);
				                _model.RaiseChanged(new TreeTableModelEventArgs(this, GetIndex(node), node));
							}
						}
						else
						{
							// The child's constructor adds it to _childNodes, so GetIndex finds it
							// for the insert notification.
							LoggerOnlineDataNode pChild = new LoggerOnlineDataNode(_model, this, _loggerEntry, _component,stStrings[i]);
			                _model.RaiseInserted(new TreeTableModelEventArgs(this, GetIndex(pChild), pChild));
						}
					}
				}
			}

            // Trims surplus children from the end so that at most one child remains per line after
            // the first; for the three-line example, more than two children are cut back to two,
            // each removal raising its own event.
            while (_childNodes.Count > stStrings.Length -1)
            {
                Int32 nIndex = _childNodes.Count - 1;
                ITreeTableNode node = GetChild(nIndex);
                _childNodes.RemoveAt(nIndex);
                _model.RaiseRemoved(new TreeTableModelEventArgs(this, nIndex, node));
            }
 
            // Once any child exists the view switches to expand/collapse buttons without
            // connecting lines; the settings are not reset when children disappear.
            if (ChildCount > 0)
            {
                _model.View.ShowLines = false;
                _model.View.ShowPlusMinus = true;
            }
		}
	}	//LoggerOnlineDataNode
}	//namespace
