using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core.LanguageModel;
using Xunit;

namespace ElreVia.Tests.VisualObject
{
    /// <summary>"Add object" > "Visualization Instance" below an application, its visualisation set with "visu instance".</summary>
    [Collection("TextEditing")]
    public class VisualInstanceTests
    {
        /// <summary>
        /// All source documents are joined with LF and every CR is removed, so the expected
        /// fragments can be written with "\n" only.
        /// </summary>
        private static string Code(string stPath) => string.Join("\n", ((ILanguageModelProvider)Ide.Object(stPath)).GetSourceDocuments().Select(d => d.Text)).Replace("\r", string.Empty);

        [Fact]
        public void AnInstanceInAChildApplicationDeclaresAndRegistersTheParentsVisualization()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("object addbelow " + stApp + " Application");
            // The kind name is quoted because it contains a space; the new object is then
            // addressed as "VisualizationInstance", without the space.
            Host.Batch("object addbelow " + stApp + "/Application \"Visualization Instance\"");
            Host.Batch("visu instance " + stApp + "/Application/VisualizationInstance " + stApp + "/Visualization");

            string stCode = Code(stApp + "/Application/VisualizationInstance");
            // Both globals are named after the linked visualization: one instance of its __vis
            // block and one of the registration block whose FB_Init does the registering.
            Assert.Contains("VAR_GLOBAL\n\tVisualization__vis_inst : Visualization__vis;\n\tVisualization__vis_inst_reg : Visualization__vis_inst_reg;\nEND_VAR", stCode);
            Assert.Contains("FUNCTION_BLOCK Visualization__vis_inst_reg", stCode);
            Assert.Contains("METHOD FB_Init : BOOL", stCode);
            // Only the digits of the number passed with the registration are required, not a fixed
            // value.
            Assert.Matches(@"\nVisuElems\.VisuFctRegisterVisualization\(Visualization__vis_inst, \d+\);", stCode);
        }

        [Fact]
        public void AnInstanceWithoutVisualizationWarnsAndOneOfItsOwnApplicationsIsAnError()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("object addbelow " + stApp + " \"Visualization Instance\"");
            Assert.Contains("{warning 'No visualization is configured for the instance.'}", Code(stApp + "/VisualizationInstance"));

            Host.Batch("visu instance " + stApp + "/VisualizationInstance " + stApp + "/Visualization");
            string stCode = Code(stApp + "/VisualizationInstance");
            Assert.Contains("{error 'The instance may not reference a visualization of its own application.'}", stCode);
            // The error replaces the declarations entirely, so no VAR_GLOBAL block is generated.
            Assert.DoesNotContain("VAR_GLOBAL", stCode);
        }
    }
}
