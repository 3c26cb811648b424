using System;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;

namespace AEConfiguration
{
	/// <summary>
	/// Enum for differn't subtypes
	/// </summary>
	public enum AlarmSubEntryType{ReturnToNormal = 0, LoLo, Lo, Hi, HiHi, Enable, Unknown};

	/// <summary>
	/// Severity levels for the messages that a check produces.
	/// </summary>
	public enum MessageSeverity{Error, Warning, Information}
}
