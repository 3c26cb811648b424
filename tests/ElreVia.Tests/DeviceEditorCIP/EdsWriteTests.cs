/*
 * Rewrites an EDS template with the local adapter export's EDSEditor: it changes one entry,
 * replaces the assembly section with content generated from a parsed file and drops a section. The
 * written file is then parsed and compared with the source. The round trip shows that the
 * regenerated assembly section reads back unchanged.
 */
using System.IO;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The EDS file that the local adapter's export writes from a template and a parsed file.</summary>
    public class EdsWriteTests
    {
        [Fact]
        public void WritesTheTemplateWithNewEntriesAndRegeneratedSections()
        {
            string stTemplate = Path.GetTempFileName(), stExported = Path.GetTempFileName();
            try
            {
                // The template is Adapter plus a Modular section that the export has to drop.
                File.WriteAllText(stTemplate, EdsTests.Adapter + "\r\n[Modular]\r\nMaxSlots = 4;\r\n");
                CIPEDSFile eds = EdsTests.Read(EdsTests.Adapter);
                EDSEditor editor = new EDSEditor(stTemplate);
                // The value is written as given, so the quotes are part of it.
                editor.SetSectionEntry("Device", "ProdName", "\"Exported Adapter\"");
                Section assemblies = new Section { Name = "Assembly" };
                assemblies.AddContent(eds.GetAssemblySectionContent());
                // The lower-case name still finds [Assembly], so section lookup ignores case.
                Assert.True(editor.ReplaceSection("assembly", assemblies));
                Assert.True(editor.RemoveSection("Modular"));
                // A second removal finds nothing and returns false.
                Assert.False(editor.RemoveSection("Modular"));
                Assert.True(editor.Write(stExported));

                string stText = File.ReadAllText(stExported);
                Assert.DoesNotContain("[Modular]", stText);
                CIPEDSFile exported = EdsTests.Read(stText);
                Assert.Equal("Exported Adapter", exported.Device.ProductName);
                Assert.Equal(eds.Parameters.Count, exported.Parameters.Count);
                Assert.Equal(eds.Assemblies.Count, exported.Assemblies.Count);
                Assert.Equal(eds.GetAssemblySectionContent(), exported.GetAssemblySectionContent());
            }
            finally
            {
                File.Delete(stTemplate);
                File.Delete(stExported);
            }
        }
    }
}
