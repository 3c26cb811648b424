/*
 * Pairs an event's original name with its system event configuration and keeps the two consistent,
 * so a mismatched name and configuration leave the name in place and the configuration null.
 */
using System;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
	class SysEventCellTag
	{
		#region ctor

		public SysEventCellTag()
		{			
		}

		public SysEventCellTag(string eventName, TaskConfig.ISystemEventInfo config)
		{
			// The name goes straight into the field, so a null name is kept and the Configuration
			// setter then accepts any value without comparing names.
			_originalEventName = eventName;
			Configuration = config;
		}
		#endregion

		#region properties
		public string OriginalName
		{
			get { return _originalEventName; }
			set 
			{ 
				// Null becomes an empty string, and a name that differs from the attached
				// configuration's Name by case-sensitive comparison detaches that configuration.
				if (value == null)
				{
					_originalEventName = "";
				}
				else if (_configuration == null)
				{
					_originalEventName = value;
				}
				else if (value.Equals(_configuration.Name))
				{
					_originalEventName = value;
				}
				else
				{
                    System.Diagnostics.Debug.Assert(true, "It's not allowed to match events with different names ...");
					_originalEventName = value;
					Configuration = null;
				}
			}
		}

		public TaskConfig.ISystemEventInfo Configuration
		{
			get { return _configuration; }
			set 
			{ 
				if (value == null || _originalEventName == null)
				{
					_configuration = value;
				}
				else if (value.Name.Equals(_originalEventName))
				{
					_configuration = value;
				}
				else
				{
                    System.Diagnostics.Debug.Assert(true, "It's not allowed to match events with different names ...");
					_configuration = null;
				}
			}
		}

		#endregion

		#region private members
		private TaskConfig.ISystemEventInfo _configuration;
		private string _originalEventName = "";
		#endregion
	}
}
