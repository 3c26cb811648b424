/*
 * Builds a small application in the shared project, selects symbols in its symbol configuration
 * editor and runs "symbols export". It then reads the XML file back, together with the build
 * message category, to check nodes, types, comments, enum values, offsets, statistics and reported
 * mistakes. The constructor clears earlier build messages so each test sees only its own, then
 * adds the application with a type list, two function blocks, PLC_PRG and GVL_Io. Choose builds
 * before selecting, because the editor's tree comes from the last build. Dispose closes the window
 * and removes the application again.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.GVLObject;
using Xunit;

namespace ElreVia.Tests.SymbolConfiguration
{
    /// <summary>"symbols export FILE" in the symbol configuration editor: 129's XML export, symbol counter and statistics over the model of the build.</summary>
    [Collection("TextEditing")]
    public class SymbolConfigExportTests : IDisposable
    {
        /// <summary>
        /// Every element in the export lives in this XML namespace, so each lookup must prefix it.
        /// </summary>
        private static readonly XNamespace s_ns = "http://schemas.vendor.example/schemas/Symbolconfiguration.xsd";
        private readonly string _stApp = Ide.Unique("App");
        private readonly string _stFile = Path.Combine(StandAlone.Tool.TempFolder(), "symbols.xml");

        public SymbolConfigExportTests()
        {
            Ide.Start(true);
            SystemInstances.MessageStorage.ClearMessages(BuildMessageCategory.Instance);
            Host.Batch("object add Application " + _stApp);
            // E_Mode gives Manual an explicit 5, so Auto follows with 6, while Off starts at 0.
            Host.Batch("object addbelow " + _stApp + " GVL Types \"TYPE ST_Motor :\\nSTRUCT\\n bOn : BOOL;\\n aTemp : ARRAY [0..3] OF INT;\\nEND_STRUCT\\nEND_TYPE\\n"
                + "TYPE E_Mode : (Off, Manual := 5, Auto) INT;\\nEND_TYPE\"");
            Host.Batch("object addbelow " + _stApp + " POU FB_Base \"FUNCTION_BLOCK FB_Base\\nVAR_INPUT\\n bEnable : BOOL;\\nEND_VAR\" \"\"");
            Host.Batch("object addbelow " + _stApp + " POU FB_Pump \"FUNCTION_BLOCK FB_Pump EXTENDS FB_Base\\nVAR\\n rFlow : REAL;\\nEND_VAR\\nVAR_TEMP\\n t : INT;\\nEND_VAR\" \"\"");
            // xLost is declared with a type that exists nowhere, so the build cannot resolve it.
            Host.Batch("object addbelow " + _stApp + " POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nCount : INT; // cycles\\n eMode : E_Mode;\\n fbPump : FB_Pump;\\n"
                + " aMotors : ARRAY [1..3] OF ST_Motor;\\n xLost : FB_Missing;\\nEND_VAR\" \"\"");
            // nMax is a constant, which leaves it readable but not writable.
            Host.Batch("object addbelow " + _stApp + " GVL GVL_Io \"VAR_GLOBAL\\n bStart : BOOL;\\nEND_VAR\\nVAR_GLOBAL CONSTANT\\n nMax : INT := 100;\\nEND_VAR\"");
            Host.Batch("object addbelow " + _stApp + " \"Symbol Configuration\"");
        }

        /// <summary>Closes the window and takes the application out of the shared project (its FB_Pump would stand beside other tests' ones of that name).</summary>
        public void Dispose()
        {
            Ide.CloseWindow();
            SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find(_stApp));
        }

        private void Choose(params string[] paths)
        {
            Host.Batch("build application " + _stApp);
            Host.Batch("editor open " + _stApp + "/SymbolConfiguration");
            // Paths are given relative to the application's Variables branch.
            Host.Batch("symbols select " + string.Join(" ", paths.Select(p => _stApp + ".Variables." + p)));
        }

        /// <summary>
        /// Each message is flattened as "Severity: Text", so tests can compare whole strings.
        /// </summary>
        private static string[] Messages() => SystemInstances.MessageStorage.GetMessages(BuildMessageCategory.Instance).Select(m => m.Severity + ": " + m.Text).ToArray();

        [Fact]
        public void TheChosenVariablesAreWrittenWithTheirTypes()
        {
            Choose("PLC_PRG.nCount", "PLC_PRG.eMode", "PLC_PRG.fbPump", "GVL_Io.nMax", "GVL_Io.bStart");
            // Rebuilding without nMax after it was selected leaves nMax as a selection with no
            // match in the last build.
            Host.Batch("object settext " + _stApp + "/GVL_Io 0 \"VAR_GLOBAL\\n bStart : BOOL;\\nEND_VAR\"");
            Host.Batch("build application " + _stApp);
            Host.Batch("symbols export " + _stFile);

            XElement root = XElement.Load(_stFile);
            // The application is the first Node under NodeList; its children are the lists, and
            // each list holds variable Nodes.
            XElement app = root.Element(s_ns + "NodeList").Element(s_ns + "Node");
            Assert.Equal(_stApp, (string)app.Attribute("name"));
            // Inside a list, variables come out by name rather than by declaration order, so
            // nCount follows fbPump. Type names carry a "T_" prefix.
            Assert.Equal(new[] { "GVL_Io.bStart:T_BOOL:ReadWrite", "PLC_PRG.eMode:T_E_Mode:ReadWrite", "PLC_PRG.fbPump:T_FB_Pump:ReadWrite", "PLC_PRG.nCount:T_INT:ReadWrite" },
                app.Elements().SelectMany(b => b.Elements(s_ns + "Node").Select(v => b.Attribute("name").Value + "." + v.Attribute("name").Value + ":" + v.Attribute("type").Value + ":" + v.Attribute("access").Value)));
            // Only nCount has a source comment, and it is exported without its comment markers.
            Assert.Equal("cycles", app.Descendants(s_ns + "Comment").Single().Value);
            XElement[] types = root.Element(s_ns + "TypeList").Elements().ToArray();
            Assert.Equal(new[] { "T_BOOL", "T_E_Mode", "T_FB_Base", "T_FB_Pump", "T_INT", "T_REAL" }, types.Select(t => t.Attribute("name").Value));
            // Enum values are traced as Off 0, then Manual at its given 5, then Auto at 5 + 1 = 6.
            Assert.Equal(new[] { "Off=0", "Manual=5", "Auto=6" }, types[1].Elements().Select(e => e.Attribute("iecname").Value + "=" + e.Attribute("enumvalue").Value));
            // types[3] is T_FB_Pump. The inherited bEnable sits at offset 0 and names its base;
            // rFlow follows at byte 1 and has no inherited_from, which the string cast turns into
            // an empty string.
            Assert.Equal(new[] { "bEnable:0:T_FB_Base", "rFlow:1:" }, types[3].Elements().Select(e => e.Attribute("iecname").Value + ":" + e.Attribute("byteoffset").Value + ":" + (string)e.Attribute("inherited_from")));
            Assert.Contains("Warning: The symbol 'GVL_Io.nMax' is not in the application's last build; it is not exported.", Messages());
        }

        /// <summary>Each element of an array counts, and each member of a structure, and the array and the structure themselves.</summary>
        [Fact]
        public void TheStatisticsCountVariablesTypesMembersAndSymbols()
        {
            Choose("PLC_PRG.aMotors", "PLC_PRG.fbPump", "PLC_PRG.xLost", "GVL_Io.nMax");
            Host.Batch("symbols export " + _stFile);

            // In the Information filter, 13 is the length of "Information: ", and lines ending in
            // ":" are headings, so both are dropped. Worked count: aMotors gives 3 × (1 + 4 + 1 +
            // 1) + 1 = 22 symbols, fbPump 3 and nMax 1, for 26 in all. Three variables remain
            // because xLost is dropped, and the constant nMax leaves only 2 with write access.
            string[] messages = Messages();
            Assert.Contains("Error: PLC_PRG.xLost: The type 'FB_Missing' is not known; the variable is not exported.", messages);
            // aMotors: 3 x (bOn + 4 x INT + the array + the structure) + the array; fbPump: bEnable + rFlow + the block; nMax
            Assert.Equal(new[] { "3 variables in all", "3 with read access", "2 with write access", "0 with execution access",
                "8 types", "5 members of types", "At most 26 symbols", "The symbol configuration is written to " + _stFile },
                messages.Where(m => m.StartsWith("Information: ")).Select(m => m.Substring(13).Trim()).Where(m => !m.EndsWith(":")));
        }

        [Fact]
        public void AMissingLibraryIsReportedOnce()
        {
            string stLibrary = Ide.Unique("SC_Lib");
            // Installs a library with one global variable list, LibIo, and then references it from
            // the application by its name, version and "(AC)".
            Host.Batch("library install " + InternalTestCommandsTests.Library(StandAlone.Tool.TempFolder(), stLibrary,
                "LibIo", new GVLObject("VAR_GLOBAL\n bLib : BOOL;\n nLib : INT;\nEND_VAR")));
            Host.Batch("library add \"" + stLibrary + ", 1.0.0.0 (AC)\" " + _stApp);
            Choose(stLibrary + ".LibIo.bLib", stLibrary + ".LibIo.nLib", "GVL_Io.bStart");
            Host.Batch("symbols export " + _stFile);
            // While the library's project is open, its variables are exported like the
            // application's own.
            Assert.Contains(XElement.Load(_stFile).Descendants(s_ns + "Node"), n => (string)n.Attribute("name") == "nLib");

            // the library's project closed since the build
            SystemInstances.Engine.Projects.Projects.Single(p => p.Id.StartsWith(stLibrary, StringComparison.OrdinalIgnoreCase)).Close();
            // This export runs without a rebuild. Although two of the library's symbols are
            // selected, the missing library is reported once, in lower case, and nLib is no longer
            // written.
            Host.Batch("symbols export " + _stFile);
            Assert.Single(Messages(), m => m.StartsWith("Error: The library '" + stLibrary.ToLowerInvariant() + ", 1.0.0.0 (ac)' is missing"));
            Assert.DoesNotContain(XElement.Load(_stFile).Descendants(s_ns + "Node"), n => (string)n.Attribute("name") == "nLib");
        }

        /// <summary>A namespace attribute places a list's variables; a bad identifier in it and a name twice in one namespace are reported.</summary>
        [Fact]
        public void TheNamespaceAttributeGivesTheBranchAndItsMistakesAreReported()
        {
            Host.Batch("object addbelow " + _stApp + " GVL GVL_A \"{attribute 'namespace' := 'Io.Plant'}\\nVAR_GLOBAL\\n bRun : BOOL;\\nEND_VAR\"");
            // GVL_B repeats both the namespace and the variable name of GVL_A, so the two clash.
            Host.Batch("object addbelow " + _stApp + " GVL GVL_B \"{attribute 'namespace' := 'Io.Plant'}\\nVAR_GLOBAL\\n bRun : BOOL;\\nEND_VAR\"");
            // The double underscore in the namespace part is what makes GVL_C's identifier
            // invalid.
            Host.Batch("object addbelow " + _stApp + " GVL GVL_C \"{attribute 'namespace' := 'Io.Bad__Name'}\\nVAR_GLOBAL\\n bOff : BOOL;\\nEND_VAR\"");
            Choose("GVL_A.bRun", "GVL_B.bRun", "GVL_C.bOff");
            Host.Batch("symbols export " + _stFile);

            XElement io = XElement.Load(_stFile).Descendants(s_ns + "Node").Single(n => (string)n.Attribute("name") == "Io");
            // Both branches still appear under Io, even the one with the invalid name; Plant keeps
            // a single bRun because GVL_B's copy is dropped.
            Assert.Equal(new[] { "Bad__Name/bOff", "Plant/bRun" }, io.Elements().SelectMany(b => b.Elements().Select(v => b.Attribute("name").Value + "/" + v.Attribute("name").Value)));
            string[] errors = Messages().Where(m => m.StartsWith("Error: ")).ToArray();
            // Errors are sorted before comparing, so the order in which they were reported does
            // not matter.
            Assert.Equal(new[] { "Error: GVL_B.bRun: The name 'bRun' stands twice in one namespace; the variable is not exported.", "Error: GVL_C: Invalid identifier in namespace: 'Bad__Name'" },
                errors.OrderBy(m => m));
        }
    }
}
