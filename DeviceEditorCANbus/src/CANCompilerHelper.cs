/*
 * Translates between a CANFeatures selection and the comma-separated defines string held in an
 * application's build property. UpdateCompilerDefines reads the application object and splits its
 * defines with ParseCompilerDefines into a feature set and the remaining foreign defines. If that
 * feature set differs from the requested one, it rebuilds the string with GenerateCompilerDefines
 * and writes it back. Each disabled feature maps to one CANOPEN_NO_ define, and foreign defines
 * are kept ahead of them in their original order. The object is stored in the finally block only
 * when it was opened for modification.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	public class CANCompilerHelper
	{
		#region members

		/// <summary>
		/// Together with _ApplicationGuid this identifies the application object whose build
		/// property is read and rewritten.
		/// </summary>
		private int _nProjectHandle;
		private Guid _ApplicationGuid;

		private List<string> lstAvailableDefines;

		private ICompilerVersionManager6 CompilerVersionMan;

		#endregion


		#region static const

		private static Version s_ver3500 = new Version(3, 5, 0, 0);

		/// <summary>
		/// Every feature define starts with this prefix. Parsing compares upper-cased tokens
		/// against these constants, so they must stay upper case.
		/// </summary>
		public static readonly String COMPILER_DEFINES_PREFIX = "CANOPEN_";

		public static readonly String COMPILE_NOSYNC = COMPILER_DEFINES_PREFIX + "NO_SYNC";
		public static readonly String COMPILE_NOSYNCPDOS = COMPILER_DEFINES_PREFIX + "NO_SYNCPDOS";
		public static readonly String COMPILE_NOASYNCPDOS = COMPILER_DEFINES_PREFIX + "NO_ASYNCPDOS";
		public static readonly String COMPILE_NOHEARTBEATPRODUCING = COMPILER_DEFINES_PREFIX + "NO_HEARTBEATPRODUCING";
		public static readonly String COMPILE_NOHEARTBEAT = COMPILER_DEFINES_PREFIX + "NO_HEARTBEAT";
		public static readonly String COMPILE_NONODEGUARDING = COMPILER_DEFINES_PREFIX + "NO_NODEGUARDING";
		public static readonly String COMPILE_NOMODULARDEVICES = COMPILER_DEFINES_PREFIX + "NO_MODULARDEVICES";
		public static readonly String COMPILE_NODEVICESCAN = COMPILER_DEFINES_PREFIX + "NO_DEVICESCAN";
		public static readonly String COMPILE_NODIAGSTRINGS = COMPILER_DEFINES_PREFIX + "NO_DIAGSTRINGS";
		public static readonly String COMPILE_NOTIME = COMPILER_DEFINES_PREFIX + "NO_TIMEPRODUCING";

		#endregion

		#region ctor

		/// <summary>
		/// Only stores the identifiers and the version manager; the application object is fetched
		/// fresh on every update.
		/// </summary>
		public CANCompilerHelper(ICompilerVersionManager6 CompilerVersionMan, int nProjectHandle, Guid ApplicationGuid)
		{
			_nProjectHandle = nProjectHandle;
			_ApplicationGuid = ApplicationGuid;
			lstAvailableDefines = new List<string>();
			lstAvailableDefines.Add(COMPILE_NOSYNC);
			lstAvailableDefines.Add(COMPILE_NOSYNCPDOS);
			lstAvailableDefines.Add(COMPILE_NOASYNCPDOS);
			lstAvailableDefines.Add(COMPILE_NOHEARTBEATPRODUCING);
			lstAvailableDefines.Add(COMPILE_NOHEARTBEAT);
			lstAvailableDefines.Add(COMPILE_NONODEGUARDING);
			lstAvailableDefines.Add(COMPILE_NOMODULARDEVICES);
			lstAvailableDefines.Add(COMPILE_NODEVICESCAN);
			lstAvailableDefines.Add(COMPILE_NODIAGSTRINGS);
			lstAvailableDefines.Add(COMPILE_NOTIME);
			this.CompilerVersionMan = CompilerVersionMan;
		}

		#endregion


		/// <summary>
		/// Update the conditional compilation defines using the selected functionality.
		/// </summary>
		/// <param name="features"></param>
		public void UpdateCompilerDefines(CANFeatures features)
		{
			IMetaObject applicationMeta = null;
			try
			{
				// The object is opened read-only first and reopened for modification only once a
				// change is certain.
				applicationMeta = Core.SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _ApplicationGuid);
				if (applicationMeta != null)
				{
					Guid buildPropGuid = new Guid("{24568A24-C491-472c-A21F-EE5D33859FAB}");
					IBuildProperty build = applicationMeta.GetProperty(buildPropGuid) as IBuildProperty;
					if (build == null)
					{
						// An application without a build property gets a fresh instance, which is
						// parsed like any other.
						build = ComponentManager.Singleton.CreateInstance(buildPropGuid) as IBuildProperty;
					}
					List<string> lstCurrentDefines;
					// lstCurrentDefines receives the non-feature defines, which are preserved when
					// the string is regenerated.
					CANFeatures CurrentFeatures = ParseCompilerDefines(build.CompilerDefines, out lstCurrentDefines);

					// When the stored defines already encode the requested features, nothing is
					// written.
					if (!CurrentFeatures.Equals(features))
					{
						bool bUpdateDefines = false;
						// from compiler version 3.5.0.0 on just set the CANOPEN defines
						if (CompilerVersionMan.CompilerVersionGreaterEq(3, 5, 0, 0) && features.bConditionalCompile)
						{
							bUpdateDefines = true;
						}
						else
						{
							// Otherwise the caller's features object is reset to all enabled, so
							// the rewrite strips every feature define. It only happens if some
							// were present. Example: "CANOPEN_NO_SYNC, MYDEF" becomes "MYDEF".
							features.EnableAll();
							if (!CurrentFeatures.Equals(features))
							{
								bUpdateDefines = true;
							}
						}

						if (bUpdateDefines)
						{
							// Replacing applicationMeta here lets the finally block see IsToModify
							// and store the change.
							applicationMeta = Core.SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _ApplicationGuid);
							if (applicationMeta != null)
							{
								// The build property came from the read-only copy, so it is
								// attached to the modifiable object afterwards.
								build.CompilerDefines = GenerateCompilerDefines(features, lstCurrentDefines);
								applicationMeta.AddProperty(build);
							}
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				// The store runs even when an exception above was caught, provided the object had
				// already been opened for modification.
				if (applicationMeta != null && applicationMeta.IsToModify)
				{
					Core.SystemInstances.ObjectMgr.SetObject(applicationMeta, true, null);
				}
			}
		}

		/// <summary>
		/// Starts with all features enabled and clears one flag per recognised token, matching on
		/// trimmed, upper-cased text. Unrecognised non-blank tokens are kept trimmed but in their
		/// original case. Example: " canopen_no_sync , Foo,," gives bSyncProducing false and the
		/// list ["Foo"]. An empty string gives all features enabled and an empty list.
		/// </summary>
		public CANFeatures ParseCompilerDefines(string stCompilerDefines, out List<string> lstCurrentDefines)
		{
			CANFeatures CanFeatures;
			CanFeatures = new CANFeatures();
			List<string> lstOtherDefines = new List<string>();

			CanFeatures.EnableAll();

			string stTemp, stReturnString = stCompilerDefines.Trim();
			string[] splittedDefines = stReturnString.Split(',');

			foreach (string define in splittedDefines)
			{
				stTemp = define.Trim().ToUpperInvariant();
				if (stTemp.Equals(COMPILE_NODEVICESCAN))
				{
					CanFeatures.bDeviceScan = false;
				}
				else if (stTemp.Equals(COMPILE_NOHEARTBEAT))
				{
					CanFeatures.bHeartbeat = false;
				}
				else if (stTemp.Equals(COMPILE_NOHEARTBEATPRODUCING))
				{
					CanFeatures.bHeartbeatProducing = false;
				}
				else if (stTemp.Equals(COMPILE_NOMODULARDEVICES))
				{
					CanFeatures.bModularDevices = false;
				}
				else if (stTemp.Equals(COMPILE_NONODEGUARDING))
				{
					CanFeatures.bNodeguarding = false;
				}
				else if (stTemp.Equals(COMPILE_NOSYNCPDOS))
				{
					CanFeatures.bSyncPDOs = false;
				}
				else if (stTemp.Equals(COMPILE_NOASYNCPDOS))
				{
					CanFeatures.bAsyncPDOs = false;
				}
				else if (stTemp.Equals(COMPILE_NOSYNC))
				{
					CanFeatures.bSyncProducing = false;
				}
				else if (stTemp.Equals(COMPILE_NODIAGSTRINGS))
				{
					CanFeatures.bDiagStrings = false;
				}
				else if (stTemp.Equals(COMPILE_NOTIME))
				{
					CanFeatures.bTimeProducing = false;
				}
				else if (!string.IsNullOrWhiteSpace(stTemp))
				{
					// The untrimmed-case original is kept rather than stTemp, so foreign defines
					// survive a round trip unchanged apart from surrounding spaces.
					lstOtherDefines.Add(define.Trim());
				}
			}

			lstCurrentDefines = lstOtherDefines;
			return CanFeatures;
		}

		//Generate compiler defines from features
		public string GenerateCompilerDefines(CANFeatures features, List<string> lstAdditionalDefines)
		{
			// Appends one define per disabled feature to the caller's list, which is therefore
			// modified, and then joins all entries with ", ". Example: ["MYDEF"] with
			// bSyncProducing false gives "MYDEF, CANOPEN_NO_SYNC".
			string stCompilerDefinesOut = string.Empty;

			if (!features.bDeviceScan)
			{
				lstAdditionalDefines.Add(COMPILE_NODEVICESCAN);
			}
			if (!features.bHeartbeat)
			{
				lstAdditionalDefines.Add(COMPILE_NOHEARTBEAT);
			}
			if (!features.bHeartbeatProducing)
			{
				lstAdditionalDefines.Add(COMPILE_NOHEARTBEATPRODUCING);
			}
			if (!features.bModularDevices)
			{
				lstAdditionalDefines.Add(COMPILE_NOMODULARDEVICES);
			}
			if (!features.bNodeguarding)
			{
				lstAdditionalDefines.Add(COMPILE_NONODEGUARDING);
			}
			if (!features.bSyncPDOs)
			{
				lstAdditionalDefines.Add(COMPILE_NOSYNCPDOS);
			}
			if (!features.bAsyncPDOs)
			{
				lstAdditionalDefines.Add(COMPILE_NOASYNCPDOS);
			}
			if (!features.bSyncProducing)
			{
				lstAdditionalDefines.Add(COMPILE_NOSYNC);
			}
			if (!features.bDiagStrings)
			{
				lstAdditionalDefines.Add(COMPILE_NODIAGSTRINGS);
			}
			if (!features.bTimeProducing)
			{
				lstAdditionalDefines.Add(COMPILE_NOTIME);
			}

			foreach (string define in lstAdditionalDefines)
			{
				// The separator is added only after something has been written, so the string
				// never starts with a comma.
				if (!string.IsNullOrWhiteSpace(stCompilerDefinesOut))
				{
					stCompilerDefinesOut += ", ";
				}
				stCompilerDefinesOut += define;
			}
			// Empty when there are no foreign defines and every feature is enabled.
			return stCompilerDefinesOut;
		}
	}
}
