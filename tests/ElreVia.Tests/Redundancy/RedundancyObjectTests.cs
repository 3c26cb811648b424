/*
 * Runs batch sessions in a separate process without a UI. Each session builds a project with one
 * application, two GVLs, a function block, a program and a redundancy configuration, then sends
 * redundancy commands. The first test checks that registered areas become AreaRegister calls in
 * the object's output. The second checks area numbering, removal and the inputs that are refused.
 */
using System.Linq;
using Xunit;

namespace ElreVia.Tests.Redundancy
{
    /// <summary>The redundancy configuration (124): its areas and the language model they give.</summary>
    public class RedundancyObjectTests
    {
        /// <summary>
        /// App opens a quote that every use closes after the appended object path, so the whole
        /// quoted path travels as one argument.
        /// </summary>
        private const string App = "\"Device/Plc Logic/Application";
        private const string Red = "redundancy " + App + "/Redundancy\" ";
        /// <summary>
        /// Commands are separated by real newlines, while the escaped \n inside GVL and POU bodies
        /// stays within one quoted declaration argument.
        /// </summary>
        private const string Session = "project new Plant\nobject add Device \"Demo Controller\"\nobject addbelow Device \"Plc Logic\"\n"
            + "object addbelow \"Device/Plc Logic\" Application\n"
            + "object addbelow " + App + "\" GVL GVL_Sync \"VAR_GLOBAL\\n nCounter : DINT;\\n rLevel : REAL;\\nEND_VAR\"\n"
            + "object addbelow " + App + "\" GVL GVL_Local \"VAR_GLOBAL\\n nScratch : INT;\\nEND_VAR\"\n"
            + "object addbelow " + App + "\" POU Scale \"FUNCTION_BLOCK Scale\\nVAR\\n y : INT;\\nEND_VAR\" \"y := 1;\"\n"
            + "object addbelow " + App + "\" POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n fbScale : Scale;\\nEND_VAR\" \"fbScale();\"\n"
            + "object addbelow " + App + "\" \"Redundancy Configuration\"\n";

        [Fact]
        public void RegisteredAreasAreInTheLanguageModel()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Session
                + Red + "add %MB0 64\n" + Red + "add " + App + "/GVL_Sync\"\n" + Red + "add " + App + "/PLC_PRG\"\n"
                + Red + "exclude " + App + "/GVL_Local\"\n" + Red + "list\n"
                + "object show " + App + "/Redundancy\"\n");
            Assert.Contains("non-redundant 1: GVL_Local (subsequent)", run.Out);
            Assert.Contains("Programs: PLC_PRG; global: ", run.Out);
            Assert.Contains("Redundancy.AreaRegister(ADR(%MB0), 64, Redundancy.AREA_TYPE.AREA_INPUT);", run.Out);
            // A GVL is registered as one block, running from its first variable's address to the
            // end of its last.
            Assert.Contains("Redundancy.AreaRegister(ADR(GVL_Sync.nCounter), ADR(GVL_Sync.rLevel) + ANY_TO_UDINT(SIZEOF(GVL_Sync.rLevel)) - ADR(GVL_Sync.nCounter), Redundancy.AREA_TYPE.AREA_INPUT);", run.Out);
            Assert.Contains("Redundancy.AreaRegister(ADR(PLC_PRG.fbScale), SIZEOF(PLC_PRG.fbScale), Redundancy.AREA_TYPE.AREA_INPUT);", run.Out);
            Assert.Contains("PLC_PRG.fbScale.__vfinit();", run.Out);
            Assert.Contains("_ImplementationChecksumInhibitOnlineChange : LINT := ", run.Out);
        }

        [Fact]
        public void AnAreaIsRegisteredOnceItsIdIsNotTakenAgainAndTheObjectNeedsAPlcLogic()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Session
                + Red + "add %MB0 64\n" + Red + "add %MB100 16\n" + Red + "add %MB0 64\n" + Red + "remove 2\n" + Red + "add %MB200 8\n"
                + Red + "add %MB300 0\n" + Red + "exclude " + App + "/Scale\"\n" + Red + "include " + App + "/GVL_Local\"\n" + Red + "list\n"
                + "object addbelow Device Application\nobject addbelow Device/Application \"Redundancy Configuration\"\n");
            // Adding %MB0 64 again gives area 1 back instead of a new area. After area 2 is
            // removed, the next add takes 3, so ids are not reused.
            Assert.Equal(new[] { "Redundant area 1", "Redundant area 2", "Redundant area 1", "Redundant area 3" },
                run.Out.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Redundant area")).ToArray());
            Assert.Contains("redundant 3: %MB200, 8 bytes", run.Out);
            // %MB100 was area 2, which was removed, so it is absent from the list.
            Assert.DoesNotContain("%MB100", run.Out.Substring(run.Out.IndexOf("redundant 1:")));
            // A size of 0 is refused.
            Assert.Contains("a number above 0", run.Err);
            Assert.Contains("is no GVL or program of the application", run.Err);
            Assert.Contains("is not registered as non-redundant", run.Err);
            // The last two commands place a configuration under an application without a Plc
            // Logic, which is refused.
            Assert.Contains("A Redundancy Configuration cannot be placed there.", run.Err);
        }
    }
}
