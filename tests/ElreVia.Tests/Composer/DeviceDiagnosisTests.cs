using System.Text.RegularExpressions;
using Xunit;

namespace ElreVia.Tests.Composer
{
    /// <summary>The device-diagnosis generator (001) run by "generate" over a project's device tree.</summary>
    public class DeviceDiagnosisTests
    {
        private const string Tree = "project new Plant\nobject add Device \"Demo Controller\"\nobject addbelow Device Application App\n"
            + "object addbelow Device Device \"Demo IO Module\"\nobject addbelow Device Device \"Demo IO Module\"\n"
            + "object addbelow Device/App \"Module instance\" DDG AC_DD.DeviceDiagnosis\n";

        private static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

        [Fact]
        public void TheCheckSwitchesDiagnosisOnOnceAndNamesWhatThePlcLacks()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Tree + "generate\ngenerate\n");

            Assert.Equal(2, Count(run.Err, "Build: Error: There is no toplevel Diag device available for the PLC"));
            Assert.Contains("Build: Error: Templates missing in (missing: AC_DDG_Bus) (missing: AC_DDG_ParentDevice)", run.Err);
            Assert.Contains("Build: Error: Templates missing in AC_DDG_Page.", run.Err);
            Assert.Equal(1, Count(run.Err, "Build: Information: References were removed that have to be repaired manually!"));
            Assert.Equal(2, Count(run.Out, "Generation failed: "));
        }

        [Fact]
        public void TwoApplicationsOfOnePlcAreRefused()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Tree + "object addbelow Device Application App2\n"
                + "object addbelow Device/App2 \"Module instance\" DDG2 AC_DD.DeviceDiagnosis\n"
                + "object addbelow Device/App2 \"Module instance\" Other AC_Other.Module\ngenerate\n");

            Assert.Equal(1, Count(run.Err, "Found more than one toplevel device! Only one is mandatory."));
            Assert.Equal(2, Count(run.Err, "There is no toplevel Diag device available for the PLC"));
        }
    }
}
