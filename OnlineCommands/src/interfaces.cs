/*
 * Declares contracts for logging in to applications and for reporting whether online code is
 * current. ConfigureLogin takes an owner, the application Guids, option flags and two dialog
 * callbacks, and BeginLogin and EndLogin also take an owner. The login service reports through
 * four compound login events. A code state provider exposes the current OnlineCodeState, accepts
 * status field colors and raises events on state change and on login with outdated code.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

using IEC = PELTELOR.ElreVia.Core.IecLanguage;

namespace PELTELOR.ElreVia.OnlineCommands
{
	public delegate PromptResult PromptDialogDelegate(Guid applicationGuid, PromptChoice choice, string stIdentifier, string[] options);
	public delegate PromptOnlineChangeResult OnlineChangeDialogDelegate(Guid applicationGuid, string stIdentifier, string[] options);
	
	/// <summary>
	/// Returned by OnlineChangeDialogDelegate; as a byte enum, its members are 0 to 3 in
	/// declaration order.
	/// </summary>
	public enum PromptOnlineChangeResult : byte
	{
		[ReleasedEnumMemberAttribute()]
		LoginWithOnlineChange,
		[ReleasedEnumMemberAttribute()]
		LoginWithDownload,
		[ReleasedEnumMemberAttribute()]
		Login,
		[ReleasedEnumMemberAttribute()]
		Cancel
	}

	/// <summary>
	/// Each member is one bit, so options combine with bitwise OR: ForceDownload |
	/// SuppressAllDialogs is 0x0104. Regular is 0x0001, not zero, so an empty value matches no
	/// named member.
	/// </summary>
	[Flags]
	public enum LoginServiceFlags : uint
	{
		[ReleasedEnumMemberAttribute()]
		Regular = 0x0001,
		[ReleasedEnumMemberAttribute()]
		ForceOnlineChange = 0x0002,
		[ReleasedEnumMemberAttribute()]
		ForceDownload = 0x0004,
		[ReleasedEnumMemberAttribute()]
		RemoveOrphanedApps = 0x0008,
		[ReleasedEnumMemberAttribute()]
		CompileCodeBeforeLogin = 0x0010,
		[ReleasedEnumMemberAttribute()]
		GenerateCodeBeforeLogin = 0x0020,
		[ReleasedEnumMemberAttribute()]
		AbortOnAppForLoginIsRunning = 0x0040,
		[ReleasedEnumMemberAttribute()]
		AbortOnAnyAppIsRunning = 0x0080,
		[ReleasedEnumMemberAttribute()]
		SuppressAllDialogs = 0x0100,
		[ReleasedEnumMemberAttribute()]
		SuppressAllErrorPopups = 0x200,
		[ReleasedEnumMemberAttribute()]
		AbortOnAnyLoginFailure = 0x400
	}


	[ReleasedInterfaceAttribute()]
	public interface ILoginService
	{
		void ConfigureLogin(object owner, List<Guid> guidApplications, LoginServiceFlags flags, OnlineChangeDialogDelegate dlgOnlineChange, PromptDialogDelegate dlgPromptDialog);
		bool BeginLogin(object owner);
		void EndLogin(object owner);

		LoginServiceFlags ServiceFlags { get; }

		event CompoundLoginStartedHandler CompoundLoginStarted;
		event CompoundLoginAbortedHandler CompoundLoginAborted;
		event CompoundLoginFinishedHandler CompoundLoginFinished;
		event CompoundAfterLoginFinishedHandler CompoundAfterLoginFinished;
	}

	/// <summary>
	/// Numbered 0 to 3 in order, so a default OnlineCodeState is UNCHANGED, not UNKNOWN.
	/// </summary>
	public enum OnlineCodeState : byte
	{
		[ReleasedEnumMemberAttribute()]
		UNCHANGED,
		[ReleasedEnumMemberAttribute()]
		ONLINECHANGE_NEEDED,
		[ReleasedEnumMemberAttribute()]
		DOWNLOAD_NEEDED,
		[ReleasedEnumMemberAttribute()]
		UNKNOWN
	}

	[ReleasedInterfaceAttribute()]
	public interface IOnlineCodeStateProvider
	{
		OnlineCodeState CodeState {get;}
		
		void SetCodeStatusFieldColors(Color changedCodeText, Color changedCodeBackground,
					Color unchangedCodeText, Color unchangedCodeBackground);

		event OnlineCodeStateChangedHandler OnlineCodeStateChanged;
		event LoginWithOutdatedCodeHandler LoginWithOutdatedCodeDetected;
	}
}
