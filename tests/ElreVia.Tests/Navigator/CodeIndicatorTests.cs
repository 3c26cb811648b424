/*
 * Checks the navigator's decoration marks on POUs. After an application is built, every POU below
 * it reads "[changed]" and a POU outside any application reads "[unused]". A forced download
 * clears the marks, and after one POU is edited and the application rebuilt, only that POU is
 * marked again. The finally block logs out and removes App2, so later tests in the shared
 * "Options" collection do not see it.
 */
using System;
using ElreVia.Tests.Online;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Navigation;
using Xunit;

namespace ElreVia.Tests.Navigator
{
    /// <summary>The "code changed since the last download" marks of the default navigator (037).</summary>
    [Collection("Options")]
    public class CodeIndicatorTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// Returns the decoration text the navigator factory gives for the object at the path,
        /// trimmed so that an unmarked object compares equal to "".
        /// </summary>
        private static string Mark(string stPath) =>
            AbstractNavigatorFactory.Decorations(SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, Ide.Find(stPath))).Trim();

        [Fact]
        public void AfterABuildAndADownloadOnlyTheChangedPOUsAreMarked()
        {
            Ide.Start();
            string stLoose = Ide.Unique("Loose");
            Host.Batch("object add Application App2");
            try
            {
                Host.Batch("object addbelow App2 POU Main \"PROGRAM Main\\nVAR x : INT; END_VAR\" \"x := Scale(x);\"");
                Host.Batch("object addbelow App2 POU Scale \"FUNCTION Scale : INT\\nVAR_INPUT a : INT; END_VAR\" \"Scale := a * 2;\"");
                Host.Batch("object add POU " + stLoose + " \"PROGRAM " + stLoose + "\" \"\"");
                // Passing a POU path instead of an application to the build command throws
                // ArgumentException and builds nothing, so the marks below still come from the
                // real build.
                Assert.Throws<ArgumentException>(() => Host.Batch("build application App2/Main"));
                Host.Batch("build application App2");
                Assert.Equal(new[] { "[changed]", "[changed]", "[unused]" }, new[] { Mark("App2/Main"), Mark("App2/Scale"), Mark(stLoose) });

                Host.Batch("online login App2 ForceDownload");
                Assert.Equal(new[] { "", "" }, new[] { Mark("App2/Main"), Mark("App2/Scale") });

                // Changes only Main's implementation (text part 1) and leaves Scale as downloaded,
                // so after the rebuild only Main differs from the code on the controller.
                Host.Batch("object settext App2/Main 1 \"x := Scale(x) + 1;\"");
                Host.Batch("build application App2");
                Assert.Equal(new[] { "[changed]", "" }, new[] { Mark("App2/Main"), Mark("App2/Scale") });
            }
            finally
            {
                // Runs even after a failed assertion: the application is logged out before it is
                // removed.
                Host.Batch("online logout App2");
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }
        }
    }
}
