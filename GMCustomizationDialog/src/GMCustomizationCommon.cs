/*
 * Resolves a fixed set of category and command GUIDs into text through the engine's command
 * manager, once, and keeps the results in static tables that the rest of the dialog code reads.
 * The static constructor runs before the first access to any of these fields. It first casts the
 * command manager, then fills one list of category texts and two dictionaries, each mapping a
 * category text to the command names listed under it. Every lookup is null-conditional, so a
 * missing command manager or an unresolved GUID gives null rather than an exception. A private
 * dictionary subclass drops null keys, while null category texts in the list and null command
 * names inside the value lists are kept.
 */
namespace Lorvolin.GMProgrammer.GMCustomizationDialog
{
	using System.Collections.Generic;

	using Lorvolin.GMProgrammer.GMCommon;

	using PELTELOR.ElreVia.Core;

	/// <summary>
	/// Holds only static state, and nothing here is refreshed after the static constructor. All
	/// texts and names are what the command manager returned at that first access, and later
	/// changes to its categories or commands are not reflected.
	/// </summary>
	internal static class GMCustomizationCommon
	{
		#region Constructor
		/// <summary>
		/// Runs once, triggered by the first read of any static field. If an exception escapes, for
		/// example a duplicate category key in either dictionary, the runtime wraps it in a
		/// TypeInitializationException. Every later access to any member of this class then throws
		/// as well, so one bad entry makes all four fields unreachable, not just the table that
		/// held it. Entries are evaluated in source order, each GUID lookup happening as its
		/// initializer line runs.
		/// </summary>
		static GMCustomizationCommon()
		{
			// The as cast gives null instead of throwing when the engine's command manager does
			// not implement ICommandManager5. Every ?. chain below then returns null.
			// RemoveCategoryList ends up holding six null entries, and both dictionaries end up
			// empty because each of their keys is null and skipped.
			CmdManager = SystemInstances.Engine.CommandManager as ICommandManager5;
			// A plain List, so unlike the dictionaries it keeps null entries: a GUID whose
			// category is not found still adds a null item here. Duplicate texts are kept too.
			// Contains compares with default string equality, so it is case-sensitive, and
			// Contains(null) matches any null entry.
			RemoveCategoryList = new List<string>()
			{
				CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYALARMCONFIGURATION)?.Text,	// Category Alarm configuration
				CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYIMAGEPOOL)?.Text,	// Category image pool
				CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYSTATICANALYSIS)?.Text, // Category static analysis
				CmdManager?.GetCategory(GMProgrammerGuidDefine.GMADDDEVICECATEGORY)?.Text,	// Category GM add device
				CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYVISUALMANAGER)?.Text,	// Category Visual Manager
				CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYDATASOURCES)?.Text,	// Category Data Sources
			};
			// Keyed by category display text, with the command names to hide inside that category
			// as the value. An entry whose category text resolves to null, for example with an
			// unknown GUID or a missing command manager, is skipped. Two categories sharing the
			// same text make the collection initializer throw during static construction. Command
			// names inside a list may still be null.
			RemoveCommandList = new NullKeySkippingDictionary()
			{
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYBOOKMARKS)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCLEARALLBOOKMARKS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDNEXTBOOKMARK),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDPREVIOUSBOOKMARK),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYBREAKPOINTS)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDNEWDATABREAKPOINT),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYBROWSEPROJECT)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDBROWSECROSSREFERENCESINCLASSICVIEW),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYBUILD)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCHECKALLAPPLICATIONOBJECTS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCHECKLIBRARYCOMPATIBILITY),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGENERATEDISASSEMBLYFILE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGENERATEHEXFILE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGENERATERUNTIMESYSTEMFILES),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYCFC)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCFCVIEWLANGUAGEMODEL),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYCNC)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDPERSPECTIVEPROJECTION),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYDEVICECOMMUNICATION)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDREMOVEAPPLICATIONFROMDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDREMOVEAPPLICATIONSFROMDEVICE),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYDEVICES)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDACKNOWLEDGEDIAGNOSIS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDACKNOWLEDGEDIAGNOSISSUBTREE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.GUIDADDVICECOMMAND),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDADDSOFTMOTIONSERCOSAXIS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDADDSOFTMOTIONSOEAXIS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDADDSOFTMOTIONLIGHTCIA402AXIS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDDEVICEREPOSITORY),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDDOWNLOADMISSINGDEVICEDESCRIPTION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDEXPORTDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGENERATEETHERCATXML),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDPLUGDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDREADPLCPARAMETERFILETOCONFIGURATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUPDATEDEVICE),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYFBDLDIL)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTCONVERSIONOPERATOR),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTCTDBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTCTUBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTCTUDBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTDIVBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTEQBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTFTRIGBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTGEBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTGTBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTLEBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTLTBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTMULBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTNEBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTRTRIGBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTRSBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTSRBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTSUBBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTTOFBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTTONBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTTPBOX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDVIEWLANGUAGEMODEL),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYHELP)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDAUTOMATIONALLIANCEHOMEPAGE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDELREVIAHOMEPAGE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDNEXTLEVEL),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINDEX),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDMANUAL),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSEARCH),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSHOWALLCOMMANDS),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYINSTALLATION)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDPACKAGEMANAGER),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYLIBRARYMANAGER)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDDOCEXPORT),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDTRUSTCERTIFICATE),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYOBJECTS)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDEDITOBJECTWITH),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDIMPORT),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDOBJECTADD),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYONLINE)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCHOOSEACTIVEAPPLICATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCONNECTTO),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCREATEBOOTAPPLICATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDDISCONNECTFROM),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDFILEDOWNLOAD),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDFILEUPLOAD),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDLOGINALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDLOGOUTALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDMULTIPLEDOWNLOAD),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDONLINECHANGESELECTEDAPPLICATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDOPENLOGPAGE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDRELEASEFORCELIST),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDRESETCOLDALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDRESETWARMALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSIMULATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSOURCEDOWNLOAD),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSTARTALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSTOPALLAPPLICATIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDSTOPEXECUTIONONHANDLEDEXCEPTIONS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUNFORCEANDKEEPALLSELECTEDVALUES),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUNFORCEANDRESTOREALLSELECTEDVALUES),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUPDATESYMBOLCONFIGURATION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDWINK),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.GMCATEGORY)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINTRODUCTIONGUIDE), // Introduction guide
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYPREFERENCES)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDIMPORTANDEXPORTOPTIONS),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYPROJECTLOCALIZATION)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDLOCALIZEPROJECT),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYREFACTORING)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUPDATEREFERENCEDPINS),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYSFC)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTSTEP),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTSTEPAFTER),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTTRANSITION),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDINSERTTRANSITIONAFTER),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYVIEW)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDALLAPPLICATIONSLIST), // Command all applications list
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCLASSICCROSSREFERENCELIST),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDELREVIAPERSPECTIVE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDDATASOURCES),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDHMIFEATURES),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDHMIPERSPECTIVE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDONLINECHANGEMEMORYRESERVESETTINGS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDPROGRAMMING),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYWINDOW)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDCLOSEALLEDITORSOFINACTIVEAPPLICATIONS),
					}
				},
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.CATEGORYRECIPECOMMANDS)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDUPDATERECIPEGUIDS),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDADDAVARIABLE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDREMOVEVARIABLES),
					}
				},
			};
			// Same key rule as RemoveCommandList: an entry whose category text resolves to null is
			// skipped. This category's text also appears in RemoveCategoryList, so it is both hidden
			// as a category and named here for its command icons. Any consumer that reads both
			// tables has to apply them consistently.
			CommandIconSupported = new NullKeySkippingDictionary()
			{
				{
					CmdManager?.GetCategory(GMProgrammerGuidDefine.GMADDDEVICECATEGORY)?.Text,
					new List<string>()
					{
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGMADDDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGMDEVICEMANAGEMENT),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGMPLUGDEVICE),
						CmdManager?.GetCommandContextlessName(GMProgrammerGuidDefine.COMMANDGMUNITMANAGEMENT),
					}
				},
			};
		}
		#endregion
		#region Properties

		#region Internal
		/// <summary>
		/// Null when the cast in the static constructor failed. Code that uses this field directly
		/// has to check for null, as every use inside the constructor does with the
		/// null-conditional operator.
		/// </summary>
		internal static readonly ICommandManager5 CmdManager;

		/// <summary>
		/// Readonly only stops the field from being reassigned. The list itself stays mutable and
		/// is shared by every caller, so adding or removing items changes what every other reader
		/// sees for the rest of the process.
		/// </summary>
		internal static readonly List<string> RemoveCategoryList;
		/// <summary>
		/// Typed as the base Dictionary, so an Add made through this field calls Dictionary.Add,
		/// not the null-skipping version. That call throws ArgumentNullException for a null key and
		/// ArgumentException for an existing key. Keys use the default string comparer, which is
		/// ordinal and case-sensitive, so a lookup must pass exactly the category text the command
		/// manager returned. For example, when all three bookmark GUIDs resolve, the bookmarks
		/// category text maps to a list of three command names. The dictionary and its lists are
		/// shared and mutable, like RemoveCategoryList.
		/// </summary>
		internal static readonly Dictionary<string, List<string>> RemoveCommandList;
		/// <summary>
		/// Follows the same typing, comparer and sharing rules as RemoveCommandList. With the
		/// command manager present and the category found, it holds exactly one key mapped to a
		/// list of four command names, some of which may be null. Otherwise it is empty.
		/// </summary>
		internal static readonly Dictionary<string, List<string>> CommandIconSupported;
		#endregion
		#endregion

		/// <summary>
		/// Dictionary whose collection-initializer Add skips entries with a null key.
		/// </summary>
		private sealed class NullKeySkippingDictionary : Dictionary<string, List<string>>
		{
			/// <summary>
			/// Hides Dictionary.Add with new instead of overriding it, because the base method is
			/// not virtual. A C# collection initializer calls the Add found on the static type of
			/// the object being created, which is this class, so the null check applies while the
			/// fields are initialized. A later call through a variable typed as the base dictionary
			/// bypasses it and reaches the base Add, and so does the indexer setter, which this
			/// class does not hide.
			/// </summary>
			public new void Add(string key, List<string> value)
			{
				// Only the key is checked. A non-null key with a null list, or with a list full of
				// null names, is stored exactly as given. A skipped entry produces no error and no
				// trace, so a category that did not resolve simply disappears from the table, and
				// its command names are discarded with it.
				if (key != null)
				{
					// Duplicate non-null keys still reach the base Add and throw
					// ArgumentException. The check above only filters null and does not remove
					// duplicates. Inside the static constructor, that exception becomes the type
					// initialization failure described there.
					base.Add(key, value);
				}
			}
		}
	}
}
