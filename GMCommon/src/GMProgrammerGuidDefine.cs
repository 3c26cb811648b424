/*
 * Holds fixed GUIDs under readable names. They cover the product's command category and the
 * platform's commands, services, objects and factories. They also cover the command categories and
 * commands that the customisation dialog trims or hides, plus an empty list of option editors not
 * to show. Every GUID is a static readonly field parsed from its string when the class is first
 * used. No field refers to another, and nothing here gathers them into a collection.
 */
using System;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// GUIDs and lists of the OEM layer.
	/// </summary>
	public static class GMProgrammerGuidDefine
	{
		/// <summary>The command category of this product's own commands (GMCommandCategory).</summary>
		public static readonly Guid GMCATEGORY = new Guid("{C2B7E0D4-5A61-4F3E-9B8D-1E2F3A4B5C60}");

		/// <summary>
		/// Option editors that the product does not show (the suffix of "DisplayOptionEditor_" keys).
		/// The product names none yet.
		/// </summary>
		public static readonly string[] OPTIONBLACKLIST = new string[0];

		/// <summary>The platform's "Help > Contents" command, renamed to the manual (111).</summary>
		public static readonly Guid GUIDHELPCONTENTSCOMMAND = new Guid("{0C8E5B3A-71D4-4A26-9F1E-6B2D8C4A5E13}");

		/// <summary>The platform's "Help > About" command, replaced by the product's About dialog (111).</summary>
		public static readonly Guid GUIDABOUTCOMMAND = new Guid("{9A4F2D61-E3B8-4C07-8A5D-1F6E9B2C7D38}");

		/// <summary>The platform's "Window > Reset window layout" command, asked first (111).</summary>
		public static readonly Guid GUIDRESETWINDOWLAYOUT = new Guid("{D2E6A8F3-4B19-4C7E-B05A-7E3C9F1D2B86}");

		/// <summary>The product's online-help service that opens the PDF manual (111, OnlineHelpService).</summary>
		public static readonly Guid GUIDGM1ONLINEHELPSERVICE = new Guid("{6F1B3D85-2C47-4E9A-B8D0-5A7C3E1F9B24}");
	
		/// <summary>The platform's "File > New" command (the stand-in's "project new").</summary>
		public static readonly Guid GUIDFILENEWCOMMAND = new Guid("{5B7C2E11-94A3-4F0D-8C6E-1D2A3B4C5E61}");

		/// <summary>The platform's "Scan network" command of the communication settings page.</summary>
		public static readonly Guid GUIDSCANNETWORKCOMMAND = new Guid("{3A9D5E27-B6C1-4F08-9E42-D7A1C5F3B860}");
	
		/// <summary>The platform's dialog that scans the network for a controller (ISelectDeviceService3).</summary>
		public static readonly Guid GUIDSELECTDEVICESERVICE = new Guid("{E4B7C2A9-6D31-4F85-A0C6-2B9E8D4F1A73}");
	
		/// <summary>The soft-motion package's profile manager (ISoftMotionProfileMgr): the installed versions.</summary>
		public static readonly Guid GUIDSOFTMOTIONOPTIONEDITOR = new Guid("{9D3E7B21-4C86-4A5F-B1E0-2F8C6A4D7E39}");

		/// <summary>The object GUID of each project's workspace object (the project options).</summary>
		public static readonly Guid GUIDWORKSPACEOBJECT = new Guid("{0B9E4D27-C6A1-4F38-9E52-7D3A1C8F6B05}");

		// The command categories whose commands the customisation dialog (106) trims: the platform's
		// categories, the browse (007) and refactoring (092) menus, and the product's "Add Device" menu.
		public static readonly Guid CATEGORYALARMCONFIGURATION = new Guid("{576910F5-D8A7-4367-875B-63330C3B35C6}");
		/// <summary>
		/// A Guid cannot be const, so these are static readonly fields. Referencing assemblies read
		/// each value at run time, so a changed GUID takes effect without recompiling them.
		/// </summary>
		public static readonly Guid CATEGORYIMAGEPOOL = new Guid("{966E5D77-8F7E-4F80-BBAE-2FAF69A95F03}");
		public static readonly Guid CATEGORYSTATICANALYSIS = new Guid("{5AF5FC0B-22BD-49B8-8004-696BB33D0F7D}");
		/// <summary>
		/// GMADDDEVICECATEGORY does not share the CATEGORY prefix of its neighbours, so a search
		/// for that prefix misses it.
		/// </summary>
		public static readonly Guid GMADDDEVICECATEGORY = new Guid("{697C28C8-D943-4593-A951-327B7B0D8F1D}");
		public static readonly Guid CATEGORYVISUALMANAGER = new Guid("{4F342DCE-7A45-4CF5-A46F-1932361E5839}");
		public static readonly Guid CATEGORYDATASOURCES = new Guid("{A9C33128-7004-4DC2-9D75-6136F123E05B}");
		public static readonly Guid CATEGORYBOOKMARKS = new Guid("{B8AB6B99-9672-4FA7-98D1-23AA91295FCC}");
		public static readonly Guid CATEGORYBREAKPOINTS = new Guid("{2A08CD74-B466-4CC1-AB66-4103408637B4}");
		public static readonly Guid CATEGORYBROWSEPROJECT = new Guid("{8E3A5F12-C4D7-4B96-A0E1-5D2F7B9C3E48}");
		public static readonly Guid CATEGORYBUILD = new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");
		public static readonly Guid CATEGORYCFC = new Guid("{F5614D69-B692-4B91-BA8B-F64121DDA81C}");
		public static readonly Guid CATEGORYCNC = new Guid("{6AAE296C-D063-46F6-93A8-749E2ECCB957}");
		/// <summary>
		/// The Guid constructor parses every string here when the class initialises. A string that
		/// is not 32 hex digits in the 8-4-4-4-12 layout throws FormatException. That error
		/// surfaces as a TypeInitializationException on the first use of any member of this class.
		/// </summary>
		public static readonly Guid CATEGORYDEVICECOMMUNICATION = new Guid("{0E2A5B97-2BF5-47F0-AB89-D10228BCC77A}");
		public static readonly Guid CATEGORYDEVICES = new Guid("{35DED75D-1960-43B5-9EA5-815B1601C9F3}");
		public static readonly Guid CATEGORYFBDLDIL = new Guid("{097C4180-34C7-4D1E-83FC-07C97C32DD62}");
		public static readonly Guid CATEGORYHELP = new Guid("{5E3A7C21-9B84-4D16-A0F2-3C6B8D1E4A97}");
		public static readonly Guid CATEGORYINSTALLATION = new Guid("{6BC5868B-1724-4332-9964-B510CBB11CB6}");
		public static readonly Guid CATEGORYLIBRARYMANAGER = new Guid("{2034AC98-CCB2-4339-832D-036AC9924349}");
		public static readonly Guid CATEGORYOBJECTS = new Guid("{6A300E7B-3B4E-48C5-895C-AF3C7247D4DC}");
		public static readonly Guid CATEGORYONLINE = new Guid("{B64D1E82-7F3A-4C95-A0D8-2E9C5B17F3A6}");
		public static readonly Guid CATEGORYPREFERENCES = new Guid("{33E1BA0C-8A09-472D-BE08-0565E207ECAD}");
		public static readonly Guid CATEGORYPROJECTLOCALIZATION = new Guid("{92C15C01-0265-4106-B818-A0A8357E91DF}");
		public static readonly Guid CATEGORYREFACTORING = new Guid("{3E7B91C4-0A26-4D58-B1F3-8C2D6E4A7F90}");
		public static readonly Guid CATEGORYSFC = new Guid("{7EF2A9CD-FB8A-42CB-BDE9-17AF9781FF60}");
		public static readonly Guid CATEGORYVIEW = new Guid("{674D3841-DFD2-41CF-B11E-0B59F75B1216}");
		public static readonly Guid CATEGORYWINDOW = new Guid("{B17D4E92-6A3C-4F85-9D20-E8C5F1A3B764}");
		/// <summary>
		/// Guid equality compares all 128 bits, so a value here that matches nothing on the
		/// platform side simply never compares equal, and nothing reports it.
		/// </summary>
		public static readonly Guid CATEGORYRECIPECOMMANDS = new Guid("{AE4096C0-0BDA-4A09-A262-63C52E5FE1C9}");

		// The commands that the customisation dialog (106) hides. Where the program holds no such
		// command, the dialog finds no name for the GUID and has nothing to hide.
		public static readonly Guid COMMANDCLEARALLBOOKMARKS = new Guid("{83F06D1F-C833-4F9A-AF83-C48BE0B30DED}");
		/// <summary>
		/// COMMANDNEXTBOOKMARK and COMMANDPREVIOUSBOOKMARK differ in name by one word but have
		/// distinct values, so swapping their GUIDs swaps which command each name means.
		/// </summary>
		public static readonly Guid COMMANDNEXTBOOKMARK = new Guid("{46B729EF-5862-4FCC-8940-C48570DCB79E}");
		public static readonly Guid COMMANDPREVIOUSBOOKMARK = new Guid("{0B301CD5-B195-4C59-98DA-258D301651D5}");
		public static readonly Guid COMMANDNEWDATABREAKPOINT = new Guid("{43499999-1077-4FB0-BB82-C143D8013A9E}");
		public static readonly Guid COMMANDBROWSECROSSREFERENCESINCLASSICVIEW = new Guid("{06FBF0EB-80D2-4554-9328-DFCE4335198A}");
		public static readonly Guid COMMANDCHECKALLAPPLICATIONOBJECTS = new Guid("{4E0E68AB-5822-47E3-8F6F-B9BFDE71B316}");
		public static readonly Guid COMMANDCHECKLIBRARYCOMPATIBILITY = new Guid("{F1D9AA0E-4A63-4E93-BA43-BB5A586D5826}");
		public static readonly Guid COMMANDGENERATEDISASSEMBLYFILE = new Guid("{2FEED98E-5D6B-4464-9777-90DDB44EC8CF}");
		public static readonly Guid COMMANDGENERATEHEXFILE = new Guid("{4A463657-B9CB-4431-ADBD-DDB190466A63}");
		public static readonly Guid COMMANDGENERATERUNTIMESYSTEMFILES = new Guid("{5C0E1E69-0D0B-436F-9FB1-2FF13C06E893}");
		public static readonly Guid COMMANDCFCVIEWLANGUAGEMODEL = new Guid("{CC555B97-0ECF-4743-B85E-D7DAD48D4FF9}");
		public static readonly Guid COMMANDPERSPECTIVEPROJECTION = new Guid("{66A82FA8-46E6-4F34-9200-6440EEC02D25}");
		public static readonly Guid COMMANDREMOVEAPPLICATIONFROMDEVICE = new Guid("{FE0834D4-0BF2-48AC-A7A9-EB62B3544966}");
		/// <summary>
		/// COMMANDREMOVEAPPLICATIONFROMDEVICE and COMMANDREMOVEAPPLICATIONSFROMDEVICE differ in
		/// name by a single letter but are two commands with two values. An edit meant for one must
		/// not land on the other.
		/// </summary>
		public static readonly Guid COMMANDREMOVEAPPLICATIONSFROMDEVICE = new Guid("{AEDEE5F8-730D-4E38-B54F-22032F14CE4F}");
		public static readonly Guid COMMANDACKNOWLEDGEDIAGNOSIS = new Guid("{69BABE4E-C2F5-43CF-8301-8D2BACB58626}");
		/// <summary>
		/// COMMANDACKNOWLEDGEDIAGNOSISSUBTREE is a value of its own, distinct from
		/// COMMANDACKNOWLEDGEDIAGNOSIS above.
		/// </summary>
		public static readonly Guid COMMANDACKNOWLEDGEDIAGNOSISSUBTREE = new Guid("{E6012626-3104-48B8-9343-7B72FA0454A3}");
		/// <summary>
		/// GUIDADDVICECOMMAND carries the GUID prefix although it sits among the commands, so a
		/// search for the COMMAND prefix misses it.
		/// </summary>
		public static readonly Guid GUIDADDVICECOMMAND = new Guid("{8BD53548-6669-4074-93CC-E236D3A630A7}");
		public static readonly Guid COMMANDADDSOFTMOTIONSERCOSAXIS = new Guid("{5482D1F3-258D-481D-A2A8-575E3E4BDE66}");
		public static readonly Guid COMMANDADDSOFTMOTIONSOEAXIS = new Guid("{42A78467-96F9-4AAD-8C70-CD56B6079250}");
		public static readonly Guid COMMANDADDSOFTMOTIONLIGHTCIA402AXIS = new Guid("{8D9D090D-2340-41C1-B291-A79AD31947D8}");
		public static readonly Guid COMMANDDEVICEREPOSITORY = new Guid("{3D4FF4B3-A2A1-4D66-9012-EAC0DCA0401E}");
		public static readonly Guid COMMANDDOWNLOADMISSINGDEVICEDESCRIPTION = new Guid("{312C7B5C-BFC4-45D8-A9E0-BAE025BBBEC3}");
		public static readonly Guid COMMANDEXPORTDEVICE = new Guid("{C931931D-4C66-46E8-B67D-C534BDF44EBD}");
		public static readonly Guid COMMANDGENERATEETHERCATXML = new Guid("{836BD043-0098-4B95-B328-5B0D686DEA28}");
		public static readonly Guid COMMANDINSERTDEVICE = new Guid("{A266527C-BB0C-45BF-98A6-B548D9625213}");
		public static readonly Guid COMMANDPLUGDEVICE = new Guid("{974B5935-F471-4F12-8470-5A934769B1EB}");
		public static readonly Guid COMMANDREADPLCPARAMETERFILETOCONFIGURATION = new Guid("{93E65B4F-D483-4055-B973-27BB214602FD}");
		/// <summary>The device object's "Update device" command (014).</summary>
		public static readonly Guid COMMANDUPDATEDEVICE = new Guid("{3F6A1C2E-8B4D-4E7A-9C15-6D2E0B7F4A93}");
		/// <summary>
		/// The COMMANDINSERT…BOX fields form one run with one GUID per box. Each further box
		/// command to be hidden needs its own field here, because this class keeps no list of them.
		/// </summary>
		public static readonly Guid COMMANDINSERTCONVERSIONOPERATOR = new Guid("{D1EFC9CE-DA80-48C9-B026-53E269A7605D}");
		public static readonly Guid COMMANDINSERTCTDBOX = new Guid("{5E97FAA5-30EA-436D-A145-6A071C168775}");
		public static readonly Guid COMMANDINSERTCTUBOX = new Guid("{C9926603-D65D-40A7-A04D-6B0F26CF1CA8}");
		public static readonly Guid COMMANDINSERTCTUDBOX = new Guid("{D023313C-6A5E-4B3F-AD3B-B8E2398A4785}");
		public static readonly Guid COMMANDINSERTDIVBOX = new Guid("{20E2EB8E-0B56-4DCC-9866-8BC011EB6CE8}");
		public static readonly Guid COMMANDINSERTEQBOX = new Guid("{7AC55F4F-E3B4-4C92-82AF-131F00EAD696}");
		public static readonly Guid COMMANDINSERTFTRIGBOX = new Guid("{4A1665EA-35E2-4844-8FB4-9A716D17A313}");
		public static readonly Guid COMMANDINSERTGEBOX = new Guid("{7B3CFCE0-CEB8-4A52-B24F-E08B46093EA7}");
		public static readonly Guid COMMANDINSERTGTBOX = new Guid("{A93EEAB4-32DF-4EAB-BB7D-26074892CA32}");
		public static readonly Guid COMMANDINSERTLEBOX = new Guid("{45A50A41-A4D2-42A3-8EE1-6CBB72F4F3F5}");
		public static readonly Guid COMMANDINSERTLTBOX = new Guid("{20783055-0605-4702-AF24-904341F4705F}");
		public static readonly Guid COMMANDINSERTMULBOX = new Guid("{5C230203-A6AC-454D-8390-D3B45E79FF5D}");
		public static readonly Guid COMMANDINSERTNEBOX = new Guid("{D2CF8563-B778-4930-9775-4614B6D55A06}");
		public static readonly Guid COMMANDINSERTRTRIGBOX = new Guid("{B36CE41D-C936-47DD-B960-9DDB123B61AC}");
		public static readonly Guid COMMANDINSERTRSBOX = new Guid("{F00324F6-CC86-49F9-B1E8-B808F0C43CCB}");
		public static readonly Guid COMMANDINSERTSRBOX = new Guid("{92895034-5F44-49F1-A34A-06874778F2A7}");
		public static readonly Guid COMMANDINSERTSUBBOX = new Guid("{C0450EA9-61F4-4994-8F5B-D3B1C0914B46}");
		public static readonly Guid COMMANDINSERTTOFBOX = new Guid("{041767D4-5910-46FB-8017-617491363978}");
		public static readonly Guid COMMANDINSERTTONBOX = new Guid("{000E9ADC-D0E5-4869-AF71-B30B5FB14767}");
		public static readonly Guid COMMANDINSERTTPBOX = new Guid("{FF0A7568-1B27-4CBA-BB13-B4366E38AE9A}");
		public static readonly Guid COMMANDVIEWLANGUAGEMODEL = new Guid("{E847DD24-7A0F-4C62-A089-9197DCD9AFEA}");
		public static readonly Guid COMMANDAUTOMATIONALLIANCEHOMEPAGE = new Guid("{D5AC98C9-E745-4291-B59B-E333CA38862E}");
		public static readonly Guid COMMANDELREVIAHOMEPAGE = new Guid("{72BC9038-2270-49D1-9987-8F17DA2E6097}");
		public static readonly Guid COMMANDNEXTLEVEL = new Guid("{3D6BD755-1BF6-49CD-B103-5F23E31E95CC}");
		public static readonly Guid COMMANDINDEX = new Guid("{12780ABF-3200-4C6A-ACB4-D36690E7D35F}");
		public static readonly Guid COMMANDMANUAL = new Guid("{1021022E-99CF-4CEA-83BA-145E35C590A6}");
		public static readonly Guid COMMANDSEARCH = new Guid("{CC42B7A1-CDCD-4B6B-9DA0-060B4893F44F}");
		public static readonly Guid COMMANDSHOWALLCOMMANDS = new Guid("{9F2BE55D-E86C-4660-83A2-E257AD530CAA}");
		public static readonly Guid COMMANDPACKAGEMANAGER = new Guid("{FA18BBD2-57B3-4AF5-95BB-D410F8771ED4}");
		public static readonly Guid COMMANDDOCEXPORT = new Guid("{B06E3A26-E340-4F71-8BA5-B9FF7E4E44C7}");
		public static readonly Guid COMMANDTRUSTCERTIFICATE = new Guid("{4D07A85C-14C1-4303-B753-009B3B8DFC80}");
		public static readonly Guid COMMANDEDITOBJECTWITH = new Guid("{763D8E3F-B29E-49B3-9556-CFFD205858B9}");
		public static readonly Guid COMMANDIMPORT = new Guid("{7DFDD48F-5CEF-4273-9EBD-B306132F4581}");
		public static readonly Guid COMMANDOBJECTADD = new Guid("{4FF7432B-10D4-40C1-AEDB-E2257C8833C2}");
		public static readonly Guid COMMANDCHOOSEACTIVEAPPLICATION = new Guid("{B060DE42-EBF9-402C-870D-A3EDB66348D6}");
		public static readonly Guid COMMANDCONNECTTO = new Guid("{2C48A602-1F75-44FB-AE7D-DC8A80BB74B3}");
		public static readonly Guid COMMANDCREATEBOOTAPPLICATION = new Guid("{32D02AAD-F708-4DEB-B920-E42F1A00FC3C}");
		public static readonly Guid COMMANDDISCONNECTFROM = new Guid("{9B874E74-B388-46B0-ACC8-5157A04F38A1}");
		public static readonly Guid COMMANDFILEDOWNLOAD = new Guid("{203FDDA1-8CA7-4E14-838F-70E9FB13F7A6}");
		public static readonly Guid COMMANDFILEUPLOAD = new Guid("{98BC7CB4-4BB2-4BA9-8835-0E56A35966CF}");
		/// <summary>
		/// The login and logout fields, like the cold and warm reset and the start and stop fields
		/// below, come in pairs with near-identical names and separate values.
		/// </summary>
		public static readonly Guid COMMANDLOGINALLAPPLICATIONS = new Guid("{26A09250-F878-42CE-BE6A-8B5B9F635C0A}");
		public static readonly Guid COMMANDLOGOUTALLAPPLICATIONS = new Guid("{DCE676F0-5D24-401E-A04A-D71D46CDCF05}");
		public static readonly Guid COMMANDMULTIPLEDOWNLOAD = new Guid("{CC68BB75-6983-43B7-8078-8978EAB34D41}");
		public static readonly Guid COMMANDONLINECHANGESELECTEDAPPLICATION = new Guid("{3312A71B-39DC-4B98-A9CE-6A2DF7A6FAC9}");
		public static readonly Guid COMMANDOPENLOGPAGE = new Guid("{D1CBC883-429D-436F-8E4A-2C0DFCFC7BC4}");
		public static readonly Guid COMMANDRELEASEFORCELIST = new Guid("{24933900-13E2-4C24-9D0C-2E5E6EA18236}");
		public static readonly Guid COMMANDRESETCOLDALLAPPLICATIONS = new Guid("{8C469118-2DDE-4316-AB38-80B1B7583013}");
		public static readonly Guid COMMANDRESETWARMALLAPPLICATIONS = new Guid("{97BC08B3-9A40-4756-9DD1-546387D34101}");
		public static readonly Guid COMMANDSIMULATION = new Guid("{55240091-774A-4410-8FC4-713E0280039A}");
		public static readonly Guid COMMANDSOURCEDOWNLOAD = new Guid("{2A1C9DCE-56D5-418A-835A-7D06B2655862}");
		public static readonly Guid COMMANDSTARTALLAPPLICATIONS = new Guid("{140A39B3-3E57-4F67-B17A-8D42BBD5ED68}");
		public static readonly Guid COMMANDSTOPALLAPPLICATIONS = new Guid("{755F47BF-AB26-473F-BE37-B604807F7A71}");
		public static readonly Guid COMMANDSTOPEXECUTIONONHANDLEDEXCEPTIONS = new Guid("{E57C9DC4-4815-45CF-90B4-01A41FF5AF75}");
		/// <summary>
		/// COMMANDUNFORCEANDKEEPALLSELECTEDVALUES and COMMANDUNFORCEANDRESTOREALLSELECTEDVALUES
		/// differ only in their middle word, and each has its own value.
		/// </summary>
		public static readonly Guid COMMANDUNFORCEANDKEEPALLSELECTEDVALUES = new Guid("{4B176AE4-4A07-42E9-8B87-3615A265900D}");
		public static readonly Guid COMMANDUNFORCEANDRESTOREALLSELECTEDVALUES = new Guid("{8C6A583B-1811-4387-AF66-58639662D65E}");
		public static readonly Guid COMMANDUPDATESYMBOLCONFIGURATION = new Guid("{EC5B6D1A-59B5-4D63-A30C-A0AC3CBD36A3}");
		public static readonly Guid COMMANDWINK = new Guid("{0E827439-254E-4F6E-8E8C-899B73B86BA8}");
		/// <summary>The product's introduction guide (111, GuideCommand).</summary>
		public static readonly Guid COMMANDINTRODUCTIONGUIDE = new Guid("{AB806D67-B337-4CFC-9B3C-CAAC8C367606}");
		public static readonly Guid COMMANDIMPORTANDEXPORTOPTIONS = new Guid("{1904ECA7-BF84-43AA-B6ED-509CBE3AF961}");
		public static readonly Guid COMMANDLOCALIZEPROJECT = new Guid("{21E64598-C2DA-45E1-8626-5570F5E66453}");
		public static readonly Guid COMMANDUPDATEREFERENCEDPINS = new Guid("{971D7090-AA63-43BC-8204-D0B6C845DE69}");
		/// <summary>
		/// The step and transition inserts each come with an AFTER variant that has a value of its
		/// own.
		/// </summary>
		public static readonly Guid COMMANDINSERTSTEP = new Guid("{1EE098A1-7538-43EB-8906-39F53F6D4701}");
		public static readonly Guid COMMANDINSERTSTEPAFTER = new Guid("{ED41882A-4678-4BA0-B144-C1A419AA0CF8}");
		public static readonly Guid COMMANDINSERTTRANSITION = new Guid("{18F9A124-A2EE-43BA-BFC0-A7497C494667}");
		public static readonly Guid COMMANDINSERTTRANSITIONAFTER = new Guid("{0406A4EA-CCFB-444A-B680-3F087EE33607}");
		public static readonly Guid COMMANDALLAPPLICATIONSLIST = new Guid("{80E09E78-A812-4576-A195-936D5B44CDD8}");
		public static readonly Guid COMMANDCLASSICCROSSREFERENCELIST = new Guid("{E28F3CA6-8B04-48DC-89B7-355F168E801E}");
		public static readonly Guid COMMANDELREVIAPERSPECTIVE = new Guid("{0B211D25-6E5C-459E-B6AE-781013641463}");
		public static readonly Guid COMMANDDATASOURCES = new Guid("{987407EE-F281-4BAE-8880-484D61D1BA65}");
		public static readonly Guid COMMANDHMIFEATURES = new Guid("{CCCD358A-9843-4583-950D-C36698E1A4DF}");
		public static readonly Guid COMMANDHMIPERSPECTIVE = new Guid("{C7D7FA22-304C-4B7C-8484-EC513B1E7797}");
		public static readonly Guid COMMANDONLINECHANGEMEMORYRESERVESETTINGS = new Guid("{6CA1DED7-B33A-4F5F-BE2D-F93600D6FA3F}");
		public static readonly Guid COMMANDPROGRAMMING = new Guid("{3776089C-E689-4A2E-BF22-00E3D2C8D9E6}");
		public static readonly Guid COMMANDCLOSEALLEDITORSOFINACTIVEAPPLICATIONS = new Guid("{4D2052B8-A08C-4140-A4B9-00D4215FB6A2}");
		public static readonly Guid COMMANDUPDATERECIPEGUIDS = new Guid("{0CC37F03-37BD-4D50-93C8-108FB0E992AB}");
		public static readonly Guid COMMANDADDAVARIABLE = new Guid("{E7BFE15F-C158-4128-8E0D-AC1BC707F309}");
		public static readonly Guid COMMANDREMOVEVARIABLES = new Guid("{824945C5-AF4C-46CE-A377-BC24993F6325}");
		/// <summary>The product's "Add Device..." (108, GMAppendDeviceCommand).</summary>
		public static readonly Guid COMMANDGMADDDEVICE = new Guid("{9BC40226-8B83-41A6-BA95-A62D780AF392}");
		/// <summary>
		/// COMMANDGMDEVICEMANAGEMENT, COMMANDGMPLUGDEVICE and COMMANDGMUNITMANAGEMENT carry the GM
		/// infix like COMMANDGMADDDEVICE. COMMANDGMPLUGDEVICE is a separate value from
		/// COMMANDPLUGDEVICE in the earlier run.
		/// </summary>
		public static readonly Guid COMMANDGMDEVICEMANAGEMENT = new Guid("{89CD083B-2864-4DE4-9027-22C0419097EC}");
		public static readonly Guid COMMANDGMPLUGDEVICE = new Guid("{75BEB759-C872-4C9E-A53A-0855BEE319B0}");
		public static readonly Guid COMMANDGMUNITMANAGEMENT = new Guid("{B54CDFC0-F32E-4A54-A700-5E400650346C}");
		/// <summary>The compiler's service provider (ILMServiceProvider) of the platform.</summary>
		public static readonly Guid GUIDSERVICEPROVIDER = new Guid("{9E4B2C70-3F15-4D8A-A6E2-1B7C5D0F3E94}");
		/// <summary>The application object (ApplicationObject).</summary>
		public static readonly Guid GUIDAPPLICATIONOBJECT = new Guid("{639B491F-5557-464C-AF91-1471BAC9F549}");
		/// <summary>The library manager object (047).</summary>
		public static readonly Guid GUIDLIBMANOBJECT = new Guid("{ADB5CB65-8E1D-4a00-B70A-375EA27582F3}");
		/// <summary>The task configuration object and its factory (132).</summary>
		public static readonly Guid GUIDTASKCONFIGOBJECT = new Guid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}");
		/// <summary>
		/// Hex digits in a GUID string are case-insensitive, so the lowercase letters in some of
		/// these values parse to the same Guid as uppercase ones. Compare Guid values, not strings,
		/// because ToString() returns lowercase digits without braces.
		/// </summary>
		public static readonly Guid GUIDTASKCONFIGOBJECTFACTORY = new Guid("{D4A1C5E3-7B62-4F09-8E1D-3C6B9A2F5E70}");
		/// <summary>The factory of the platform's device navigator (the project tree).</summary>
		public static readonly Guid GUIDDEVICENAVIGATORFACTORY = new Guid("{D9B2B2CC-EA99-4C3B-AA42-1E5C49E65B84}");
		/// <summary>The PLC logic object's factory (066), the task object's factory (132), the trace object (133), the folder (platform).</summary>
		public static readonly Guid GUIDPLCLOGICOBJECTFACTORY = new Guid("{80E6F5A1-4E23-4CB8-94F9-F3DF85899F19}");
		/// <summary>
		/// GUIDTASKOBJECTFACTORY, GUIDTRACEOBJECT and GUIDFOLDEROBJECT share the summary above
		/// GUIDPLCLOGICOBJECTFACTORY, which names them in this order.
		/// </summary>
		public static readonly Guid GUIDTASKOBJECTFACTORY = new Guid("{C7E05A3B-2D91-4F68-A4B0-1E9F8D6C5B73}");
		public static readonly Guid GUIDTRACEOBJECT = new Guid("{4B9E1D06-7C52-4A38-8F1E-D0A3B6C92E57}");
		/// <summary>
		/// Static readonly fields are initialised in declaration order, but none of them reads
		/// another, so moving a field within the class changes no value.
		/// </summary>
		public static readonly Guid GUIDFOLDEROBJECT = new Guid("{738BEA1E-99BB-4F04-90BB-A7A567E74E3A}");
		/// <summary>The GVL object (035).</summary>
		public static readonly Guid GUIDGVLOBJECT = new Guid("{FFBFA93A-B94D-45fc-A329-229860183B1D}");
		/// <summary>The platform's "Tools > Customize..." command.</summary>
		public static readonly Guid CUSTOMIZECOMMAND = new Guid("{7C4E2A91-3B58-4D06-A1F7-9E2D5C8B3A64}");
	}
}
