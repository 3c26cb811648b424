/*
 * Runs the device-diagnosis generator in a separate process over small device trees and checks its
 * errors and the globals, init function and page it writes. The fixtures are batch-script
 * fragments. Tree or MotionTree builds the devices and the DDG instance, Templates adds the page
 * and five visual templates, and Declarations adds the PLC's diagnosis block and its global
 * instance. The alarm tests' Libraries installs the libraries. Count counts literal occurrences,
 * so repeated messages across several generate commands can be checked.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ElreVia.Tests.Composer
{
    /// <summary>The device-diagnosis generator (001) run by "generate" over a project's device tree.</summary>
    public class DeviceDiagnosisTests
    {
        /// <summary>
        /// A PLC with two IO modules below it and one application holding the DDG instance;
        /// together with the PLC, these are three devices.
        /// </summary>
        private const string Tree = "project new Plant\nobject add Device \"Demo Controller\"\nobject addbelow Device Application App\n"
            + "object addbelow Device Device \"Demo IO Module\"\nobject addbelow Device Device \"Demo IO Module\"\n"
            + "object addbelow Device/App \"Module instance\" DDG AC_DD.DeviceDiagnosis\n";

        /// <summary>A PLC without the diagnosis library and with one application.</summary>
        private const string MotionTree = "project new Plant\nobject add Device \"Demo Motion Controller\"\nobject addbelow Device Application App\n"
            + "object addbelow Device/App \"Module instance\" DDG AC_DD.DeviceDiagnosis\n";

        /// <summary>The diagnosis function block of the PLC and its instance under the PLC's name.</summary>
        private const string Declarations = "object addbelow Device/App POU IDevice \"INTERFACE IDevice\" \"\"\n"
            + "object addbelow Device/App POU DiagPLC \"FUNCTION_BLOCK DiagPLC IMPLEMENTS IDevice\\nVAR\\nEND_VAR\" \"\"\n"
            + "object addbelow Device/App GVL IoConfig_Globals \"VAR_GLOBAL\\n Device : DiagPLC;\\nEND_VAR\"\n";

        /// <summary>
        /// Regex.Escape makes brackets, dots and parentheses in the part count literally, as in
        /// "g_DDGInfos[".
        /// </summary>
        private static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

        [Fact]
        public void TheCheckSwitchesDiagnosisOnOnceAndNamesWhatThePlcLacks()
        {
            // MotionTree has no templates, declarations or libraries, and it is generated twice.
            var run = Launcher.Run("--noUI --profile=ElreVia", MotionTree + "generate\ngenerate\n");

            // The missing toplevel device is reported by both runs, but the information about
            // removed references appears only once.
            Assert.Equal(2, Count(run.Err, "Build: Error: There is no toplevel Diag device available for the PLC"));
            Assert.Contains("Build: Error: Templates missing in (missing: AC_DDG_Bus) (missing: AC_DDG_ParentDevice)", run.Err);
            Assert.Contains("Build: Error: Templates missing in AC_DDG_Page.", run.Err);
            Assert.Equal(1, Count(run.Err, "Build: Information: References were removed that have to be repaired manually!"));
            Assert.Equal(2, Count(run.Out, "Generation failed: "));
        }

        [Fact]
        public void TwoApplicationsOfOnePlcAreRefused()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", MotionTree + "object addbelow Device Application App2\n"
                + "object addbelow Device/App2 \"Module instance\" DDG2 AC_DD.DeviceDiagnosis\n"
                + "object addbelow Device/App2 \"Module instance\" Other AC_Other.Module\ngenerate\n");

            // With two applications under one PLC, the toplevel check complains once, while the
            // missing toplevel device is still reported twice within this single run.
            Assert.Equal(1, Count(run.Err, "Found more than one toplevel device! Only one is mandatory."));
            Assert.Equal(2, Count(run.Err, "There is no toplevel Diag device available for the PLC"));
        }

        /// <summary>The diagnosis page and the templates, as the visual editor makes them.</summary>
        private const string Templates = ""
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_Page\n"
            + "visu element Device/App/AC_DDG_Page Rectangle DDGBox 0 0 100 100\n"
            + "visu element Device/App/AC_DDG_Page Line DDGLine 0 0 1 100\n"
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_PLC\n"
            + "visu interface Device/App/AC_DDG_PLC \"VAR_IN_OUT\\n ddi : AC_DD.DeviceDiagnosisInfo;\\nEND_VAR\"\n"
            + "visu element Device/App/AC_DDG_PLC Rectangle Frame 0 0 120 200\n"
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_Bus\n"
            + "visu interface Device/App/AC_DDG_Bus \"VAR_IN_OUT\\n ddi : AC_DD.DeviceDiagnosisInfo;\\nEND_VAR\"\n"
            + "visu element Device/App/AC_DDG_Bus Rectangle Frame 0 0 100 60\n"
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_Stack\n"
            + "visu interface Device/App/AC_DDG_Stack \"VAR_IN_OUT\\n ddi : AC_DD.DeviceDiagnosisInfo;\\nEND_VAR\"\n"
            + "visu element Device/App/AC_DDG_Stack Rectangle Frame 0 0 100 60\n"
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_ParentDevice\n"
            + "visu interface Device/App/AC_DDG_ParentDevice \"VAR_IN_OUT\\n ddi : AC_DD.DeviceDiagnosisInfo;\\nEND_VAR\"\n"
            + "visu element Device/App/AC_DDG_ParentDevice Rectangle Frame 0 0 80 50\n"
            + "object addbelow Device/App Visualization\n"
            + "visu rename Device/App/Visualization AC_DDG_ChildDevice\n"
            + "visu interface Device/App/AC_DDG_ChildDevice \"VAR_IN_OUT\\n ddi : AC_DD.DeviceDiagnosisInfo;\\nEND_VAR\"\n"
            + "visu element Device/App/AC_DDG_ChildDevice Rectangle Frame 0 0 60 40\n";

        [Fact]
        public void GenerationMakesTheDiagnosisObjectsAndRegenerationReplacesThem()
        {
            // The script runs three generate commands, and the listings are read after the last
            // one.
            var run = Launcher.Run("--noUI --profile=ElreVia", Tree + Templates + Declarations + AlarmGeneratorTests.Libraries() + "generate\ngenerate\ngenerate\nobject list\n"
                + "object show Device/App/AC_DDG/AC_DDG_Globals\nobject show Device/App/AC_DDG/AC_DDGInit\nvisu show Device/App/Device_Diagnosis\n");

            // Only two of the three runs report the generation. The object listing still holds a
            // single AC_DDG folder and page, so regeneration replaces the objects instead of
            // adding copies.
            Assert.Equal(2, Count(run.Err, "Build: Information: 'Device Diagnosis' generated."));
            Assert.Equal(1, Count(run.Out, "    AC_DDG (FolderObject)\n      AC_DDG_Globals (GVLObject)\n      AC_DDGInit (POUObject)\n      AC_DiagnosisTextlist (TextListObject)\n    Device_Diagnosis (VisualObject)\n"));
            // There are three infos, indices 0 to 2, one for the PLC and one for each IO module,
            // and DDG is given the count 3.
            Assert.Contains("g_DDGInfos : ARRAY [0..2] OF AC_DD.DeviceDiagnosisInfo;", run.Out);
            Assert.Contains("{attribute 'call_after_global_init_slot' := '1235'}\nFUNCTION AC_DDGInit", run.Out);
            Assert.Contains("g_DDGInfos[0].Initialize(uiNodeName := 0, node := Device);\nDDG.pDDIs := ADR(g_DDGInfos);\nDDG.uiNumDDIs := 3;", run.Out);
            // The PLC's info is bound to Device, the global DiagPLC instance from Declarations.
            // Its frame takes the 120x200 size of the AC_DDG_PLC template, and each of the two IO
            // modules gets an AC_DDG_ChildDevice frame.
            Assert.Contains("Frame Device 0,0 120x200 -> AC_DDG_PLC ddi:=g_DDGInfos[0]", run.Out);
            Assert.Equal(2, Count(run.Out, "-> AC_DDG_ChildDevice ddi:=g_DDGInfos["));
        }
    }
}
