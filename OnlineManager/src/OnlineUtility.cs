/*
 * Turns device communication result codes into either display messages or typed exceptions, packs
 * version numbers into 32-bit values, and waits while keeping the UI message loop running. Both
 * result-code methods work the same way. Explicit cases come first. Any other code gets a generic
 * message with the enum member's name and value if the code is defined, or only its raw number if
 * not. The programming-system version is worked out once and then cached in two static fields, so
 * the first call fixes it for the rest of the run.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Security;
using System.Reflection;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.OnlineManager
{
	internal class OnlineUtility
	{
		#region Communication Error

		/// <summary>
		/// Never throws. Ok returns "OK". Codes that ThrowResultException handles but this switch
		/// does not, such as Duplicate or OperationDenied, fall through to the generic by-name
		/// message.
		/// </summary>
		internal static string GetResultExceptionString( ERROR errResult )
		{
			switch( errResult )
			{
				case ERROR.Ok:
					return "OK";
				case ERROR.AppNotCreated:
					return Strings.AppInvalidException;
				case ERROR.L7UnknownCmdGrp:
				case ERROR.NotSupported:
				case ERROR.L7UnknownCmd:
					return Strings.L7UnknownCmdException;
				case ERROR.AppBPConditionTooComplex:
					return Strings.BreakpointConditionTooComplex;
				case ERROR.AppBPInterpCodeTooComplex:
					return Strings.BreakpointCodeTooComplex;
				case ERROR.AppBPBreakpointNotSet:
					return Strings.BreakpointNotSet;
				case ERROR.NetFailed:
					return Strings.ErrNetFailed;
				case ERROR.NetMsgSize:
					return Strings.ErrNetMsgSize;
				case ERROR.NetNoRoute:
					return Strings.ErrNetNoRoute;
				case ERROR.NetNotConnected:
					return Strings.ErrNetNotConnected;
				case ERROR.NetPkgInvalid:
					return Strings.ErrNetInvalidPkg;
				case ERROR.NetTimeout:
					return Strings.ErrNetTimeout;
				case ERROR.NetProtocolid:
					return Strings.ErrNetProtocolID;
				case ERROR.TLS_INTERNAL:
				case ERROR.TLS_IO_CONNECTION_CLOSED:
				case ERROR.TLS_IO_RETRY:
				case ERROR.TLS_IO_SYSTEM:
				case ERROR.TLS_RAND_NOT_INIT:
				case ERROR.TLS_CERT_INVALID:
				case ERROR.TLS_CERT_SELFSIGNED:
				case ERROR.TLS_CERT_EXPIRED:
					// Every listed TLS code shares one template filled with the member name, so
					// TLS_CERT_EXPIRED appears in the text as "TLS_CERT_EXPIRED".
					return string.Format(Strings.ErrTls_GeneralError, Enum.GetName(typeof(ERROR), errResult));
				case ERROR.CHSEncryptionNotReadyYet:
					return Strings.Err_CHS_EncryptionNotReadyYet;
				case ERROR.CHSProtocol:
					return Strings.Err_CHS_UnencryptedCommNotSupported;
			}

			// A numeric value with no declared member skips this branch and is reported only by
			// its number.
			if (System.Enum.IsDefined(typeof(ERROR), (int)errResult))
			{
				return string.Format(Strings.CommunicationErrorByName, Enum.GetName(typeof(ERROR), errResult), errResult);
			}
			
			return string.Format(Strings.CommunicationErrorByNumber, (int)errResult);
		}

		/// <summary>
		/// Returns normally only for Ok. Every other code, known or not, ends in an exception.
		/// </summary>
		internal static void ThrowResultException( ERROR errResult )
		{
			switch( errResult )
			{
				case ERROR.Ok:
					return;
				case ERROR.AppNotCreated:
					throw new AppInvalidException(Strings.AppInvalidException, "");
				case ERROR.L7UnknownCmdGrp:
					// The flag passed to UnknownCommandException is true only for L7UnknownCmdGrp.
					// NotSupported and L7UnknownCmd pass false.
					throw new UnknownCommandException(Strings.L7UnknownCmdException, true);
				case ERROR.NotSupported:
				case ERROR.L7UnknownCmd:
					throw new UnknownCommandException(Strings.L7UnknownCmdException, false);
				case ERROR.AppBPConditionTooComplex:
					throw new OnlineManagerException(Strings.BreakpointConditionTooComplex);
				case ERROR.AppBPInterpCodeTooComplex:
					throw new OnlineManagerException(Strings.BreakpointCodeTooComplex);
				case ERROR.AppBPBreakpointNotSet:
					throw new OnlineManagerException(Strings.BreakpointNotSet);
				case ERROR.AppBPBreakpointNotDeleted:
					throw new OnlineManagerException(Strings.BreakpointNotDeleted);
				case ERROR.NetFailed:
					throw new OnlineManagerException(Strings.ErrNetFailed);
				case ERROR.NetMsgSize:
					throw new OnlineManagerException(Strings.ErrNetMsgSize);
				case ERROR.NetNoRoute:
					throw new OnlineManagerException(Strings.ErrNetNoRoute);
				case ERROR.NetNotConnected:
					throw new OnlineManagerException(Strings.ErrNetNotConnected);
				case ERROR.NetPkgInvalid:
					throw new OnlineManagerException(Strings.ErrNetInvalidPkg);
				case ERROR.NetTimeout:
					throw new OnlineManagerException(Strings.ErrNetTimeout);
				case ERROR.NetProtocolid:
					throw new OnlineManagerException(Strings.ErrNetProtocolID);
				case ERROR.TLS_INTERNAL:
				case ERROR.TLS_IO_CONNECTION_CLOSED:
				case ERROR.TLS_IO_RETRY:
				case ERROR.TLS_IO_SYSTEM:
				case ERROR.TLS_RAND_NOT_INIT:
				case ERROR.TLS_CERT_INVALID:
				case ERROR.TLS_CERT_SELFSIGNED:
				case ERROR.TLS_CERT_EXPIRED:
					// TLS failures get their own exception type, so callers can catch them apart
					// from the OnlineManagerException thrown for the other codes.
					throw new TlsCommunicationException(string.Format(Strings.ErrTls_GeneralError, Enum.GetName(typeof(ERROR), errResult)));
				case ERROR.OperationDenied:
					throw new OnlineManagerException(Strings.Err_OperationDenied);
				case ERROR.Duplicate:
					throw new OnlineManagerException(Strings.Err_Duplicate);
				case ERROR.CHSEncryptionNotReadyYet:
					throw new OnlineManagerException(Strings.Err_CHS_EncryptionNotReadyYet);
				case ERROR.CHSProtocol:
					throw new OnlineManagerException(Strings.Err_CHS_UnencryptedCommNotSupported);
			}

			if (System.Enum.IsDefined(typeof(ERROR), (int)errResult))
			{
				throw new OnlineManagerException (string.Format(Strings.CommunicationErrorByName, Enum.GetName(typeof(ERROR), errResult), errResult));
			}
			
			throw new OnlineManagerException(string.Format(Strings.CommunicationErrorByNumber, (int)errResult));
		}

		#endregion
		
		#region PublicMethods

		//Compiler version to ULONG
		internal static uint GetCompilerVersion()
		{
			Version version = APEnvironment.CompilerVersionMgr.CompilerVersionToUse();
			return (uint)(((version.Major << 24) | (version.Minor << 16)) | (version.Build << 8) | version.Revision);
		}
		
		internal static uint GetProgrammingSystemVersion()
		{
			// An OEM customization value wins, but only if it is a boxed UInt32. Anything else,
			// including an int, falls back to the version of the executing assembly.
			if (!_bVersionInitialised)
			{
				if (APEnvironment.Engine.OEMCustomization.HasValue("OnlineManager", "ProgrammingSystemVersion"))
				{
					object vValue = APEnvironment.Engine.OEMCustomization.GetValue("OnlineManager", "ProgrammingSystemVersion");
					if (vValue != null && typeof(System.UInt32).IsAssignableFrom(vValue.GetType()))
					{
						_uiVersion = (uint)vValue;
						_bVersionInitialised = true;
						return _uiVersion;
					}
				}
				// If reading or converting the assembly version throws, _uiVersion keeps its
				// initial value. The flag below is still set, so later calls do not retry.
				try
				{
					_uiVersion = ConvertHelper.ConvertVersionToNumber(Assembly.GetExecutingAssembly().GetName().Version.ToString());
				}
				catch
				{}
				
				_bVersionInitialised = true;
			}
			return _uiVersion;
		}

		#endregion

		#region public Methodes


		/// <summary>
		/// Spins on DateTime.Now for about nMSec milliseconds, calling Application.DoEvents so
		/// window messages keep being handled. Event handlers can therefore run re-entrantly during
		/// the wait. Zero or a negative value returns at once.
		/// </summary>
		internal static void WasteSomeTime(int nMSec)
		{
			System.TimeSpan Time = new System.TimeSpan(0, 0, 0, 0, nMSec);
			System.DateTime Start = System.DateTime.Now;
			while ((System.DateTime.Now - Start) < Time)
			{
				Application.DoEvents();
			}
		}
		#endregion
		private static readonly Guid GUID_ONLINEMANAGER = new Guid("{06F73429-A723-4f3c-9B49-1B8CE52A0486}");
		
		/// <summary>
		/// Returned when the OEM value is absent and the assembly version cannot be converted.
		/// </summary>
		private static uint _uiVersion = 50331905u;
		private static bool _bVersionInitialised = false;
	}
}
