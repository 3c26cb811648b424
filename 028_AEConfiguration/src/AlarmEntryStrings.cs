using System;
using _3S.ElreVia.Controls;
using _3S.ElreVia.Controls.Controls;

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
