#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using PELTELOR.ElreVia.IniFiles;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
	
using AEConfiguration.Properties;

#endregion

namespace AEConfiguration
{
	#region LimitAlarm

	/// <summary>
	/// Class of a limit alarm object
	/// </summary>
	public class LimitAlarm : AbstractAlarm
	{
	// =============================== MEMBERS ====================================

		private static string TYPE = "Limit";

		/// <summary>
		/// Each entry is created once in the constructor and replaced only by Clone, so callers may
		/// hold on to the references returned by Lo, LoLo, Hi and HiHi.
		/// </summary>
		private LimitAlarmEntry _lo, _lolo, _hi, _hihi;

	// ============================== METHODS =====================================

		#region Constructor
		/// <summary>
		/// Constructor for a limit alarm
		/// </summary>
		/// <param name="stName">Name of alarm</param>
		/// <param name="nId">Id of alarm</param>
		public LimitAlarm(string stName, int nId) : base(stName, nId)
		{
			// Every limit entry forwards its change event through OnLimitChanged, so editing any
			// threshold raises the alarm-level change event with the entry as sender.
			_lo = new LimitAlarmEntry(AlarmSubEntryType.Lo);
			_lo.OnAlarmEntryChanged += new EventHandler(OnLimitChanged);
			_lolo = new LimitAlarmEntry(AlarmSubEntryType.LoLo);
			_lolo.OnAlarmEntryChanged += new EventHandler(OnLimitChanged);
			_hi = new LimitAlarmEntry(AlarmSubEntryType.Hi);
			_hi.OnAlarmEntryChanged += new EventHandler(OnLimitChanged);
			_hihi = new LimitAlarmEntry(AlarmSubEntryType.HiHi);
			_hihi.OnAlarmEntryChanged += new EventHandler(OnLimitChanged);		
		}

		#endregion Constructor
		/// <summary>
		/// Event handler for alarm changed 
		/// </summary>
		private void OnLimitChanged(object sender, EventArgs e)
		{
			this.OnRaiseAlarmChanged(sender, e);
		}
		#region AddStringNode
		/// <summary>
		/// Adds a Stringnode to the LimitALarmEntry 
		/// specified by a AlarmSubentryTyp
		/// </summary>
		/// <param name="sn">StringNode object</param>
		/// <param name="snEntry">Type of limit and return to normal entries</param>
		public override void AddStringNode(StringNode sn, AlarmSubEntryType snEntry)
		{
			if (sn == null)
				throw new ArgumentNullException("stringNode");
			// Sub-entry types other than the four limits and ReturnToNormal, such as Enable, are
			// ignored without error.
			switch(snEntry)
			{
				case AlarmSubEntryType.Lo:
					this._lo.AddStringNode(sn);
					break;
				case AlarmSubEntryType.LoLo:
					this._lolo.AddStringNode(sn);
					break;
				case AlarmSubEntryType.Hi:
					this._hi.AddStringNode(sn);
					break;
				case AlarmSubEntryType.HiHi:
					this._hihi.AddStringNode(sn);
					break;
				case AlarmSubEntryType.ReturnToNormal:
					this._returnToNormalEntry.AddStringNode(sn);
					break;
			}
		}
		#endregion AddStringNode
		#region ID
		/// <summary>
		/// ID of the alarm
		/// </summary>
		public override int ID
		{
			get
			{
				return base.ID;
			}
			set
			{
				base.ID = value;
			}
		}

		#endregion ID
		#region Entries

		/// <summary>
		/// Lo alarm entry
		/// </summary>
		public LimitAlarmEntry Lo
		{
			get
			{return this._lo;}
		}
		/// <summary>
		/// LoLo alarm entry
		/// </summary>
		public LimitAlarmEntry LoLo
		{
			get
			{return this._lolo;}
		}
		/// <summary>
		/// HiHi alarm entry
		/// </summary>
		public LimitAlarmEntry HiHi
		{
			get
			{return this._hihi;}
		}
		/// <summary>
		/// Hi alarm entry
		/// </summary>
		public LimitAlarmEntry Hi
		{
			get
			{return this._hi;}
		}
		

		#endregion Entries
		#region ToString

		/// <summary>
		/// Returns the name of the alarm
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion ToString
		#region Get&Set Flags
		/// <summary>
		/// Builds a summary of all acklowledge flags
		/// </summary>
		/// <returns>A summary int of all acklowledge flags</returns>
		protected override int GetAcknoledge()
		{
			// The acknowledge mask has four bits: LoLo=1, Lo=2, Hi=4, HiHi=8. For example, Lo and
			// HiHi acknowledged gives 2+8=10. SetAckFlags reads its array in the same LoLo, Lo,
			// Hi, HiHi order.
			int nResult = 0;
			if (this._lolo.Acknoledge == true)
				nResult++;
			if (this._lo.Acknoledge == true)
				nResult = nResult + 2;
			if (this._hi.Acknoledge == true)
				nResult = nResult + 4;
			if (this._hihi.Acknoledge == true)
				nResult = nResult + 8;
			return nResult;
		}

		/// <summary>
		/// Builds a summary of all enable flags
		/// </summary>
		/// <returns>A summary int of all enable flags</returns>
		protected override int GetEnable()
		{
			// The enable mask has five bits: ReturnToNormal=1, LoLo=2, Lo=4, Hi=8, HiHi=16. For
			// example, ReturnToNormal, Lo and Hi enabled gives 1+4+8=13. This bit order matches
			// the index order used by SetEnableFlags.
			int nResult = 0;
			if (this._returnToNormalEntry.Enabled == true)
				nResult++;
			if (this._lolo.Enable == true)
				nResult = nResult + 2;
			if (this._lo.Enable == true)
				nResult = nResult + 4;
			if (this._hi.Enable == true)
				nResult = nResult + 8;
			if (this._hihi.Enable == true)
				nResult = nResult + 16;
			return nResult;
		}
		/// <summary>
		/// Sets the enable flags
		/// </summary>
		/// <param name="enableValues">Array of enable value expressed in string ("1", "0")</param>
		public override void SetEnableFlags(string[] enableValues)
		{
			if (enableValues == null)
				throw new ArgumentNullException("enableValues");
			// An array of any length other than five is ignored without error, so every flag keeps
			// its previous value.
			if (enableValues.Length != 5)
				return;
			// Only the exact string "1" counts as set; "TRUE", " 1" or "01" all read as cleared.
			bool bEnable = (enableValues[0] == "1")? true : false;
			// ReturnToNormal is set with false while the limit entries get true; what that second
			// argument controls is not shown here.
			this._returnToNormalEntry.SetRetNormEnabled(bEnable, false);
			this._lolo.SetEnable((enableValues[1] == "1")? true : false, true);
			this._lo.SetEnable((enableValues[2] == "1")? true : false, true);
			this._hi.SetEnable((enableValues[3] == "1")? true : false, true);
			this._hihi.SetEnable((enableValues[4] == "1")? true : false, true);
		}
		/// <summary>
		/// Sets the acknoledge flags
		/// </summary>
		/// <param name="ackValues">Array of acknoledge value expressed in string ("1", "0")</param>
		public override void SetAckFlags(string[] ackValues)
		{
			if (ackValues == null)
				throw new ArgumentNullException("ackValues");
			// Only an array of exactly four elements is applied. The index order is LoLo, Lo, Hi,
			// HiHi, matching the bit order of GetAcknoledge.
			if (ackValues.Length != 4)
				return;
			this._lolo.SetAcknoledge((ackValues[0] == "1")? true : false, true);
			this._lo.SetAcknoledge((ackValues[1] == "1")? true : false, true);
			this._hi.SetAcknoledge((ackValues[2] == "1")? true : false, true);
			this._hihi.SetAcknoledge((ackValues[3] == "1")? true : false, true);
		}


		#endregion Get&Set Flags
		#region IniFile
		/// <summary>
		/// Serializes a limit alarm
		/// </summary>
		/// <returns>IniSection object</returns>
		public override IniSection GetIniSection()
		{
			// The section name is built from the ID, so two alarms with the same ID produce
			// sections with the same name.
			IniSection retSection = new IniSection("ADef_" + 
				this._nId.ToString());
			retSection.AddSectionEntry("Type", LimitAlarm.TYPE);
			retSection.AddSectionEntry("ID", this._nId.ToString());
			retSection.AddSectionEntry("Name", this.Name);
			retSection.AddSectionEntry("UpdateMS", this.UpdateMs.ToString());
			retSection.AddSectionEntry("AckFlags", this.GetAcknoledge().ToString());
			retSection.AddSectionEntry("EnFlags", this.GetEnable().ToString());
			// Limits are written with the invariant culture so that a decimal point is always ".",
			// whatever the UI locale is.
			retSection.AddSectionEntry("HiHi", 
				this._hihi.Limit.ToString(NumberFormatInfo.InvariantInfo));
			retSection.AddSectionEntry("Hi", 
				this._hi.Limit.ToString(NumberFormatInfo.InvariantInfo));
			retSection.AddSectionEntry("Lo", 
				this._lo.Limit.ToString(NumberFormatInfo.InvariantInfo));
			retSection.AddSectionEntry("LoLo", 
				this._lolo.Limit.ToString(NumberFormatInfo.InvariantInfo));
			retSection.AddSectionEntry("HiHiSev", 
				this._hihi.Severity.ToString());
			retSection.AddSectionEntry("HiSev", 
				this._hi.Severity.ToString());
			retSection.AddSectionEntry("LoSev", 
				this._lo.Severity.ToString());
			retSection.AddSectionEntry("LoLoSev", 
				this._lolo.Severity.ToString());
			return retSection;
		}

		#endregion IniFile
		#region Misc Methods

		/// <summary>
		/// Adjusts all string nodes from all limits 
		/// to the given language
		/// </summary>
		/// <param name="stLanguage">Language like 'en'</param>
		public override void CreateStringNodesPerLang(string stLanguage)
		{
			// Only the empty string is rejected here; a null language reaches the entries'
			// SetStringNode unchanged.
			if (stLanguage == string.Empty)
				throw new ArgumentException("stLanguange");
			this._returnToNormalEntry.SetStringNode(stLanguage);
			this._lo.SetStringNode(stLanguage);
			this._lolo.SetStringNode(stLanguage);
			this._hi.SetStringNode(stLanguage);
			this._hihi.SetStringNode(stLanguage);
		}

		#endregion Misc Methods

		/// <summary>
		/// Event handler to forward alarm changed event
		/// </summary>
		private void sn_OnValueChanged(object sender, EventArgs e)
		{
			OnRaiseAlarmChanged(sender, e);
		}

		#region ICLoneable
		/// <summary>
		/// Makes a deep copy of this limit alarm object
		/// </summary>
		/// <returns>Copy of limit alarm</returns>
		public override object Clone()
		{
			// base.Clone must return a LimitAlarm, otherwise clonedObj is null. Each entry is then
			// cloned, so the copy shares no entry objects with the original.
			LimitAlarm clonedObj = (base.Clone() as LimitAlarm);
			clonedObj._lo = (LimitAlarmEntry)this._lo.Clone();
			clonedObj._lolo = (LimitAlarmEntry)this._lolo.Clone();
			clonedObj._hi = (LimitAlarmEntry)this._hi.Clone();
			clonedObj._hihi = (LimitAlarmEntry)this._hihi.Clone();
			foreach (LimitAlarmEntry clonedEntry in new LimitAlarmEntry[] {clonedObj._lo, clonedObj._lolo, clonedObj._hi, clonedObj._hihi})
			{
				clonedEntry.OnAlarmEntryChanged -= new EventHandler(this.OnLimitChanged);
				clonedEntry.OnAlarmEntryChanged += new EventHandler(clonedObj.OnLimitChanged);
			}
			return clonedObj;
		}

		#endregion ICLoneable
		#region Check
		/// <summary>
		/// Checks that the heights of limits are put in their rights places
		/// </summary>
		/// <returns>The result object containg warnings -- null otherwise</returns>
		private AlarmError LimitCheck()
		{
			AlarmError errorResult = null;
			int nEnableFlags = this.GetEnable();
			bool bLimitsOkay = true;
			// The array is ordered from highest to lowest limit. Every enabled entry must be
			// strictly greater than every enabled entry after it, so equal limits fail. For
			// example, HiHi=90, Hi=80 and Lo=80 fails because Hi <= Lo. Disabled entries are
			// skipped entirely.
			LimitAlarmEntry [] limitArray = {this._hihi, this._hi, this._lo, this._lolo};
			LimitAlarmEntry entry1 = null, entry2 = null;
			for (int i = 0; i < 4; i++)
			{
				entry1 = limitArray[i];
				if (entry1.Enable == false)
					continue;
				for (int j = (i + 1); j < 4; j++)
				{
					entry2 = limitArray[j];
					if (entry2.Enable == false)
						continue;
					if (entry1.Limit <= entry2.Limit)
						bLimitsOkay = false;				
				}
			}
			string stMessage = String.Empty;
			if (!bLimitsOkay)
			{
				stMessage = String.Format(Resources.LimitsNotValid, this.Name, this.ID);
				errorResult = new AlarmError(this, stMessage);
			}
			return errorResult;
		}
		/// <summary>
		/// Performs a incnsistancy check for limit alarm
		/// </summary>
		/// <param name="stCurrentLang">Language like "en"</param>
		/// <returns>Array of occurred warnings -- null otherwise</returns>
		protected override MessageObject[] CheckImpl(string stCurrentLang)
		{
			ArrayList oList = new ArrayList();
			AlarmError aeLimitCheck = this.LimitCheck();
			if (aeLimitCheck != null)
				oList.Add(aeLimitCheck);
			// A missing message is reported only for enabled entries, each one as a warning. When
			// no check fails, an empty array is returned, not null.
			if (this._lo.Enable && ! this._lo.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(string.Format(
					Resources.ErrorLoMessageNotSet, stCurrentLang), this, MessageSeverity.Warning));
			if (this._lolo.Enable && ! this._lolo.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(string.Format(
					Resources.ErrorLoLoMessageNotSet, stCurrentLang), this, MessageSeverity.Warning));
			if (this._hi.Enable && !this._hi.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(string.Format(
					Resources.ErrorHiMessageNotSet, stCurrentLang), this, MessageSeverity.Warning));
			if (this._hihi.Enable && !this._hihi.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(string.Format(
					Resources.ErrorHiHiMessageNotSet, stCurrentLang), this, MessageSeverity.Warning));
			if (this._returnToNormalEntry.Enabled && !this._returnToNormalEntry.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(string.Format(
					Resources.ErrorReturnToNormalMessageNotSet, stCurrentLang), this, MessageSeverity.Warning));
			MessageObject[] retList = new MessageObject[oList.Count];
			oList.CopyTo(retList);
			return retList;
		}

		#endregion Check

		/// <summary>
		/// Return the type of this alarm
		/// </summary>
		public override string Type
		{
			get
			{
				return "Limit Alarm";
			}
		}

		/// <summary>
		/// Checks the string nodes of all limit alarm entries 
		/// on a given language
		/// </summary>
		/// <param name="stLang">Language like 'en'</param>
		/// <returns>List of string nodes of a given language</returns>
		internal override List<StringNode> GetNodesPerLang(string stLang)
		{
			// A null stLang throws NullReferenceException here rather than ArgumentException.
			if (stLang.Equals(String.Empty))
				throw new ArgumentException("stlang");
			List<StringNode> retList = new List<StringNode>();
			// Entries with no node for this language are left out, so the list holds between zero
			// and five nodes.
			StringNode sn = this._returnToNormalEntry.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			sn = this._lo.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			sn = this._lolo.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			sn = this._hi.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			sn = this._hihi.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			return retList;
		}
	}

	#endregion LimitAlarm

	#region DigitalAlarm
	/// <summary>
	/// The appropriate object for a digital alarm
	/// </summary>
	public class DigitalAlarm : AbstractAlarm
	{
        #region Memembers
        // ============================== MEMBERS ==================================
		private static string TYPE = "Dig";
		private EnableAlarmEntry _enableEntry;
		private bool _bVal = false;
		/// <summary>
		/// The severity starts at 1, and Clone copies it.
		/// </summary>
		private int _nSev = 1;
        #endregion Members

        #region Constructor
        // ============================== METHODS ==================================
		/// <summary>
		/// Constructor for a digital alarm
		/// </summary>
		/// <param name="stName">Name of digital alarm</param>
		/// <param name="nId">ID of digital alarm</param>
		public DigitalAlarm(string stName, int nId) : base(stName, nId)
		{
			this._enableEntry = new EnableAlarmEntry();
			this._enableEntry.OnAlarmEntryChanged += new EventHandler(this.OnRaiseAlarmChanged);
		}
        #endregion Constructor

        #region Boolean value
        /// <summary>
		/// Boolean indicator if the alarm is active
		/// </summary>
		public bool Val
		{
			get {return this._bVal;}
			// The setter raises the change event on every assignment, even when the value is
			// unchanged.
			set
			{
				this._bVal = value;
				this.OnRaiseAlarmChanged(this, new EventArgs());
			}
		}
        #endregion Boolean value

        #region Alarm Entry
        /// <summary>
		/// Enable alarm entry
		/// </summary>
		public EnableAlarmEntry Enable
		{
			get {return this._enableEntry;}
		}
        #endregion Alarm Entry
        #region Severity
        /// <summary>
		/// The severity of this alarm
		/// </summary>
		public int Severity
		{
			get{return this._nSev;}
			set
			{
				this._nSev = value;
				this.OnRaiseAlarmChanged(this, new EventArgs());
			}
		}

        #endregion Severity
        #region GetAcknowledge, GetEnable
        /// <summary>
		/// Builds a summary of all acklowledge flags
		/// </summary>
		/// <returns>A summary int of all acknoledge flags</returns>
		protected override int GetAcknoledge()
		{
			// The acknowledge mask for a digital alarm has one bit: 1 when acknowledgment is
			// required, otherwise 0.
			return (this._enableEntry.Acknoledge)? 1 : 0;
		}

		/// <summary>
		/// Builds a summary of all enable flags
		/// </summary>
		/// <returns>A summary int of all enable flags</returns>
		protected override int GetEnable()
		{
			// The enable mask has two bits: ReturnToNormal=1, Enable=2. Both enabled gives 3.
			int nResult = 0;
			if (this._returnToNormalEntry.Enabled == true)
				nResult++;
			if (this._enableEntry.Enabled == true)
				nResult = nResult + 2;
			return nResult;
		}
        #endregion GetAcknowledge, GetEnable

        #region ToString
        /// <summary>
		/// Returns the name of the alarm
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		#endregion ToString
        #region GetAck, GetEnable Helpers
        /// <summary>
		/// Sets the enable flags
		/// </summary>
		/// <param name="enableValues">Array of enable value expressed in string ("1", "0")</param>
		public override void SetEnableFlags(string[] enableValues)
		{
			if (enableValues == null)
				throw new ArgumentNullException("enableValues");
			// Only an array of exactly two elements is applied: index 0 is ReturnToNormal and
			// index 1 is Enable. Any other length is ignored.
			if (enableValues.Length != 2)
				return;
			bool bEnable = (enableValues[0] == "1")? true : false;
			this._returnToNormalEntry.SetRetNormEnabled(bEnable, false);
			bEnable = (enableValues[1] == "1")? true : false;
			this._enableEntry.SetEnabled(bEnable, true);
			this.OnRaiseAlarmChanged(this, new EventArgs());
		}
		/// <summary>
		/// Sets the acknoledge flags
		/// </summary>
		/// <param name="ackValues">Array of acknoledge value expressed in string ("1", "0")</param>
		public override void SetAckFlags(string[] ackValues)
		{
			if (ackValues == null)
				throw new ArgumentNullException("ackValues");
			if (ackValues.Length != 1)
				return;
			bool bAck = (ackValues[0] == "1")? true : false;
			this._enableEntry.SetAckRequired(bAck, true);
			this.OnRaiseAlarmChanged(this, new EventArgs());
		}

        #endregion GetAck, GetEnable Helpers
        #region IniFile
        /// <summary>
		/// Serializes a digital alarm
		/// </summary>
		/// <returns>IniSection object</returns>
		public override IniSection GetIniSection()
		{
			IniSection retSection = new IniSection("ADef_" + this._nId.ToString());
			retSection.AddSectionEntry("Type", DigitalAlarm.TYPE);
			retSection.AddSectionEntry("Name", this.Name);
			retSection.AddSectionEntry("ID", this._nId.ToString());
			retSection.AddSectionEntry("UpdateMS", this.UpdateMs.ToString());
			retSection.AddSectionEntry("AckFlags", this.GetAcknoledge().ToString());
			retSection.AddSectionEntry("EnFlags", this.GetEnable().ToString());
			// Val is written as "TRUE" or "FALSE", whereas the flag arrays are read back as "1" or
			// "0".
			string stVal = (this._bVal == true)? "TRUE" : "FALSE";
			retSection.AddSectionEntry("Val", stVal);
			retSection.AddSectionEntry("Sev", this._nSev.ToString());
            return retSection;
		}

        #endregion IniFile
        #region Misc Methods
        /// <summary>
        /// Translates all string nodes of ake alarm entries to a given language
        /// </summary>
        /// <param name="stLang">Language like 'en'</param>
        public override void CreateStringNodesPerLang(string stLang)
		{
			// An empty language throws InvalidOperationException here, while LimitAlarm throws
			// ArgumentException in the same case.
			if (stLang.Equals(String.Empty))
				throw new InvalidOperationException();
			this._returnToNormalEntry.SetStringNode(stLang);
			this._enableEntry.SetStringNode(stLang);
		}

		#endregion Misc Methods

		/// <summary>
		/// Event handler to forward alarm changed event
		/// </summary>
		private void sn_OnValueChanged(object sender, EventArgs e)
		{
			OnRaiseAlarmChanged(sender, e);
		}

		#region ICloneable
		/// <summary>
		/// Makes a deep copy of a digital alarm object
		/// </summary>
		/// <returns>Copy of digital object</returns>
		public override object Clone()
		{
			// The copy gets its own enable entry. Val and severity are copied directly because
			// they are value types.
			DigitalAlarm clonedObj = (base.Clone() as DigitalAlarm);
			clonedObj._enableEntry = this._enableEntry.Clone() as EnableAlarmEntry;
			clonedObj._enableEntry.OnAlarmEntryChanged -= new EventHandler(this.OnRaiseAlarmChanged);
			clonedObj._enableEntry.OnAlarmEntryChanged += new EventHandler(clonedObj.OnRaiseAlarmChanged);
			clonedObj._bVal = this._bVal;
			clonedObj._nSev = this._nSev;
			return clonedObj;
		}

		#endregion ICloneable
		#region Check
		/// <summary>
		/// Performs an inconsistancy check for digital alarm
		/// </summary>
		/// <param name="stCurrentLang">Language like "en"</param>
		/// <returns>Array of occurred warnings -- null otherwise</returns>
		protected override MessageObject[] CheckImpl(string stCurrentLang)
		{
			ArrayList oList = new ArrayList();
			// ReturnToNormal?
			if (this._returnToNormalEntry.Enabled && !this._returnToNormalEntry.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(Resources.ErrorReturnToNormalMessageNotSet,
					this, MessageSeverity.Warning));
			// Check Enable
			if (this._enableEntry.Enabled && !this._enableEntry.MessagesDefined(stCurrentLang))
				oList.Add(new MessageObject(Resources.ErrorEnableMessageNotSet,
					this, MessageSeverity.Warning));
			MessageObject[] retList = new MessageObject[oList.Count];
			oList.CopyTo(retList);
			return retList;
		}
		#endregion Check
		/// <summary>
		/// Return the type of this object
		/// </summary>
		public override string Type
		{
			get
			{
				return "Digital Alarm";
			}
		}

		#region AddStringNode
		/// <summary>
		/// Adds a string node to the digital alarm specified by
		/// the AlarmSubEntryType
		/// </summary>
		/// <param name="sn">String node object</param>
		/// <param name="snEntry">Specification subtype of a digital alarm (RetNorm, Enable)</param>
		public override void AddStringNode(StringNode sn, AlarmSubEntryType snEntry)
		{
			if (sn == null)
				throw new ArgumentNullException("stringNode");
			// Any sub-entry type other than Enable or ReturnToNormal is ignored without error.
			switch(snEntry)
			{
				case AlarmSubEntryType.Enable:
					this._enableEntry.AddStringNode(sn);
					break;
				case AlarmSubEntryType.ReturnToNormal:
					this._returnToNormalEntry.AddStringNode(sn);
					break;
			}
		}

		#endregion AddStringNode
		/// <summary>
		/// Checks a list of the string nodes per a given language
		/// </summary>
		/// <param name="stLang">Language like 'en'</param>
		/// <returns>List of string nodesof the alarm per a given language</returns>
		internal override List<StringNode> GetNodesPerLang(string stLang)
		{
			if (stLang.Equals(String.Empty))
				throw new ArgumentException("stlang");
			List<StringNode> retList = new List<StringNode>();
			StringNode sn = this._returnToNormalEntry.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			sn = this._enableEntry.GetStringNode(stLang);
			if (sn != null)
				retList.Add(sn);
			return retList;
		}
    }
	#endregion DigitalAlarm
}
