using System;
using System.Collections.Generic;

namespace AEConfiguration
{
	/// <summary>
	/// This object should manage the StringNodeAdded-Event.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="snAddedArgs"></param>
	public delegate void StringNodesAddedEventHandler(object sender,StringNodeAddedArgs snAddedArgs);
	/// <summary>
	/// Each class where a definition is fixed inherites from this class. This is to send 
	/// all the changes to the observer. <see cref="OnAlarmEntryChanged"/>
	/// </summary>
	public abstract class AbstractAlarmEntry : ICloneable
	{
		public event StringNodesAddedEventHandler StringNodeAdded;
		public event EventHandler OnAlarmEntryChanged;
		private List<StringNode> _stringNodes = new List<StringNode>();
		private AlarmSubEntryType _type;
		public AbstractAlarmEntry(AlarmSubEntryType type)
		{
			_type = type;			
		}
		
		protected void OnRaiseAlarmChanged(object sender, EventArgs args)
		{
			if (OnAlarmEntryChanged != null)
				OnAlarmEntryChanged(sender, args);
		}
		/// <summary>
		/// Add a stringnode. The message is bound to an language.
		/// </summary>
		/// <param name="stringNode"></param>
		public void AddStringNode(StringNode stringNode)
		{
			_stringNodes.Add(stringNode);
			stringNode.OnValueChanged += OnRaiseAlarmChanged;
			// Notify Observer	that a node has been added.
			if (StringNodeAdded != null)
			{
				StringNodeAddedArgs snArgs = new StringNodeAddedArgs(stringNode,_type);
				StringNodeAdded(this, snArgs);
			}
		}
		/// <summary>
		/// Returns one stringnode per configured language, in the order of the languages.
		/// </summary>
		/// <returns></returns>
		public List<StringNode> GetVisibleStringNodes()
		{
			// Order node depending of the language order, create new if not exists.
			GlobalSettings globalSettings = GlobalSettings.Settings();
			List<string> langs = new List<string>(globalSettings.Languages());
			List<StringNode> visibleStringNodes = new List<StringNode>();
			foreach(string stLang in langs)
			{
				StringNode snode = null;
				foreach (StringNode sn in _stringNodes)
				{
					// Matching ignores case, and the last node with a matching language wins.
					if (sn.Language.ToLower().Equals(stLang.ToLower()))
						snode = sn;
				}
				// A missing language gets an empty node that is stored and subscribed, so this
				// getter changes the entry.
				if (snode == null)
				{
					snode = new StringNode(stLang, string.Empty, _type);
					snode.OnValueChanged += OnRaiseAlarmChanged;
					_stringNodes.Add(snode);
				}
				visibleStringNodes.Add(snode);
			}

			return visibleStringNodes;
		}

		/// <summary>
		/// Checks whether the message for the current language is set.
		/// </summary>
		/// <returns>True if a message is defined for the current language.</returns>
		public bool MessagesDefined(string stCurrentLang)
		{
			bool bEmpty = true;
			if (_stringNodes == null)
				throw new InvalidOperationException("Stringlist == null");

			foreach (StringNode sn in GetVisibleStringNodes())
			{				
				string stLang = sn.Language.ToUpper();
				string stMessage = sn.Value.Trim();
				if (!stMessage.Equals(string.Empty) && stLang.Equals(stCurrentLang.ToUpper()))
				{
					bEmpty = false;
					break;
				}
			}
				

			return !bEmpty;
		}

		public StringNode GetStringNode(string stLang)
		{
			// A null language throws NullReferenceException instead of this ArgumentException.
			if (stLang.Equals(string.Empty))
				throw new ArgumentException("stLang");

			stLang = stLang.ToLower();
			StringNode returnStringNode = null;
			foreach (StringNode sn in _stringNodes)
			{
				if (stLang.Equals(sn.Language.ToLower()))
				{
					returnStringNode = sn;
					break;
				}
			}

			return returnStringNode;
		}

		public void SetStringNode(string stLang)
		{
			if (stLang == string.Empty)
				throw new ArgumentException("stLang");

			stLang = stLang.ToLower();
			StringNode stringNode = null;
			foreach (StringNode sn in _stringNodes)
			{
				if (sn.Language.ToLower().Equals(stLang))
				{
					stringNode = sn;
					break;
				}
			}			

			if (stringNode == null)
			{
				// A node created here is subscribed to OnValueChanged, like those made by
				// AddStringNode or GetVisibleStringNodes.
				stringNode = new StringNode(stLang, string.Empty, _type);
				stringNode.OnValueChanged += OnRaiseAlarmChanged;
				_stringNodes.Add(stringNode);
			}
				
			
			// Notify Observer that there should be a update. 
			if (StringNodeAdded != null)
				StringNodeAdded(this, new StringNodeAddedArgs(stringNode,_type));
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// MemberwiseClone copies event subscribers too, so the clone raises events to the
			// original's observers; the cloned string nodes are not subscribed, though.
			AbstractAlarmEntry aae = MemberwiseClone() as AbstractAlarmEntry;
			List<StringNode> stringNodes = new List<StringNode>();
			foreach (StringNode sn in _stringNodes)
			{
				stringNodes.Add(sn.Clone() as StringNode);
			}
			aae._stringNodes = stringNodes;

			return aae;
		}

		#endregion
	}

	/// <summary>
	/// This object is used to identify if an alarm returns to normal or not. It  only contains one boolean
	/// because the return to normal message language is stored in the base class.
	/// </summary>
	public class ReturnToNormalAlarmEntry : AbstractAlarmEntry
	{
		private bool _bEnabled;

		public ReturnToNormalAlarmEntry() : base(AlarmSubEntryType.ReturnToNormal)
		{
		}

		public event EventHandler OnLimitChanged;

		public void SetRetNormEnabled(bool bEnabled, bool bInitialize)
		{
			_bEnabled = bEnabled;
			if (!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public bool Enabled
		{
			get { return _bEnabled; }
		}

		#region ICloneable Members


		public override object Clone()
		{
			ReturnToNormalAlarmEntry rtnae = base.Clone() as ReturnToNormalAlarmEntry;
			rtnae._bEnabled = _bEnabled;
		
			return rtnae;
		}

		#endregion
	}

	public class EnableAlarmEntry : AbstractAlarmEntry
	{
		private bool _bEnabled;
		private bool _bAcknoledgeRequ;
		public EnableAlarmEntry() : base(AlarmSubEntryType.Enable)
		{
		}
		public event EventHandler OnLimitChanged;


		public void SetEnabled(bool bEnabled, bool bInitialize)
		{
			_bEnabled = bEnabled;
			if (!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public bool Enabled
		{
			get { return _bEnabled; }
		}

		public void SetAckRequired(bool bAckReq, bool bInitialize)
		{
			_bAcknoledgeRequ = bAckReq;
			if(!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public bool Acknoledge
		{
			get { return _bAcknoledgeRequ; }
		}

		#region ICloneable Members

		public override object Clone()
		{
			EnableAlarmEntry aae = base.Clone() as EnableAlarmEntry;
			aae._bAcknoledgeRequ = _bAcknoledgeRequ;
			aae._bEnabled = _bEnabled;
		
			return aae;
		}

		#endregion
	}


	
	/// <summary>
	/// This class contains the data for a limit alarm, to each limit alarm
	/// there can be multiple alarm entries.
	/// </summary>
	public class LimitAlarmEntry : AbstractAlarmEntry
	{
		private string _stIdentifier;
		private double _nLimit = 0.0;
		private int _nSeverity = 1;
		private bool _bAcknoledge = false;
		private bool _bEnable = false;
		public LimitAlarmEntry(AlarmSubEntryType type) : base(type)
		{
		}

		public double Limit
		{
			get { return _nLimit; }
		}

		public int Severity
		{
			get { return _nSeverity; }
		}

		public bool Acknoledge
		{
			get { return _bAcknoledge; }
		}

		public bool Enable
		{
			get { return _bEnable; }
		}

		public void SetLimit(double stLimit, bool bInitialize)
		{
			_nLimit = stLimit;
			if (!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public void SetSeverity(int nSev, bool bInitialize)
		{
			_nSeverity = nSev;
			if(!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public void SetAcknoledge(bool bAcknoledge, bool bInitialize)
		{
			_bAcknoledge = bAcknoledge;
			if(!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		public void SetEnable(bool bEnable, bool bInitialize)
		{
			_bEnable = bEnable;
			if(!bInitialize)
				OnRaiseAlarmChanged(this, new EventArgs());
		}

		#region ICloneable Members

		public override object Clone()
		{
			LimitAlarmEntry lac = base.Clone() as LimitAlarmEntry;
			lac._nLimit = _nLimit;
			lac._nSeverity = _nSeverity;
			lac._bAcknoledge = _bAcknoledge;
			lac._bEnable = _bEnable;
			// copy identfier
			lac._stIdentifier = _stIdentifier;

			return lac;
		}

		#endregion
	}
}
