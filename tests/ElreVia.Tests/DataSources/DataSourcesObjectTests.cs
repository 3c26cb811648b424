/*
 * Sets up applications through batch commands and checks what the data sources object produces.
 * The checks cover the text of its structured language model, the late language model a build adds
 * for the frames of visualisations, and the generated objects under DataSources_Objects as sources
 * are browsed, renamed and removed. A device whose description turns datasources.supported off
 * must refuse the object. Sources starts the IDE and builds the common tree, and Model turns any
 * object path into the language-model text that the asserts search.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.TaskConfig;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.DataSources
{
    /// <summary>The data-sources object (008): its language model and the objects its event watcher generates.</summary>
    [Collection("TextEditing")]
    public class DataSourcesObjectTests
    {
        /// <summary>
        /// Casts the object to IStructuredLanguageModelProvider and asks it for its model with a
        /// builder on the project and that object. The result is returned as text, so asserts can
        /// look for lines of generated code.
        /// </summary>
        private static string Model(string stPath) =>
            ((IStructuredLanguageModelProvider)Ide.Object(stPath)).GetStructuredLanguageModel(new LanguageModelBuilder(Ide.Project, Ide.Find(stPath))).ToString();

        /// <summary>
        /// Adds the Task Configuration before the Data Sources object. The returned path is written
        /// "DataSources", without the space of the type name.
        /// </summary>
        private static string Sources(string stApp)
        {
            Ide.Start();
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Task Configuration\"");
            Host.Batch("object addbelow " + stApp + " \"Data Sources\"");
            return stApp + "/DataSources";
        }

        [Fact]
        public void TheLanguageModelHoldsARootSymbolForEachVariableOfTheDataSources()
        {
            string stApp = Ide.Unique("App");
            string stSources = Sources(stApp);
            // With no data source, the model holds only this warning.
            Assert.Contains("{warning 'The data sources object holds no data source.'}", Model(stSources));
            Host.Batch("object addbelow " + stSources + " \"Data Source\" PlcB");
            // PlcA is added after PlcB, yet the asserts below place PlcA's variables first.
            Host.Batch("object addbelow " + stSources + " \"Data Source\" PlcA");
            Host.Batch("datasource browse " + stSources + "/PlcA LineApp var nSpeed INT var rTemp REAL");
            Host.Batch("datasource browse " + stSources + "/PlcB PumpApp var xRun BOOL var xRun BOOL");

            string stModel = Model(stSources);
            // Root symbols 0 and 1 are PlcA's nSpeed and rTemp. Index 2 is PlcB's xRun with data
            // source index 1.
            Assert.Contains("symbolsRootInstsArr[1].sName := 'rTemp';", stModel);
            Assert.Contains("symbolsRootInstsArr[2].iDatasourceIndex := 1;", stModel);
            Assert.Contains("symbolsRootArr : ARRAY[0..2] OF", stModel);
            // xRun is browsed twice for PlcB: it gets this warning and a single root symbol, so
            // the array runs 0..2 and Init receives 3.
            Assert.Contains("{warning 'Data source PlcB: the remote variable xRun is mapped twice.'}", stModel);
            Assert.Contains("dsInst.Init(ADR(allDatasources), 0, ADR(__datasourcesSymbols.symbolsRootArr), 3);", stModel);
            // This constant counts 4: nSpeed, rTemp and both mappings of xRun, one more than the
            // root symbols.
            Assert.Contains("gc_nVariablesInDatasources : UDINT := 4;", stModel);
            // An application takes only one Data Sources object.
            Assert.ThrowsAny<Exception>(() => Host.Batch("object addbelow " + stApp + " \"Data Sources\""));
        }

        [Fact]
        public void AnApplicationOfADeviceThatRefusesDataSourcesTakesNoDataSourcesObject()
        {
            Ide.Start();
            string stDevice = Ide.Unique("Plc");
            string stFile = System.IO.Path.GetTempFileName();
            // A minimal device description whose only target setting refuses data sources.
            System.IO.File.WriteAllText(stFile, "<DeviceDescription><Device type=\"4096\" id=\"" + stDevice + "\" version=\"1.0.0.0\"><TargetSettings>"
                + "<Setting name=\"datasources.supported\">false</Setting></TargetSettings></Device></DeviceDescription>");
            try
            {
                SystemInstances.ObjectMgr.AddObject(Ide.Project, Guid.Empty, Guid.NewGuid(), DeviceDescription.Load(stFile).CreateDevice(), stDevice, -1);
            }
            finally
            {
                // The temp file goes even when loading or adding the device throws.
                System.IO.File.Delete(stFile);
            }
            Host.Batch("object addbelow " + stDevice + " Application App");
            Assert.ThrowsAny<Exception>(() => Host.Batch("object addbelow " + stDevice + "/App \"Data Sources\""));
        }

        [Fact]
        public void ACompileAddsTheFramesOfTheApplicationsVisualisationsLate()
        {
            string stApp = Ide.Unique("App");
            string stSources = Sources(stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Frame F1 0 0 100 100");
            Host.Batch("visu element " + stApp + "/Visualization Rectangle R1 0 0 10 10");
            string stLate = null;
            // The handler keeps the lines of every late model list raised during the build, joined
            // by newlines.
            AddLanguageModelEventHandler handler = (sender, e) => stLate = string.Join("\n", ((AddLanguageModelEventArgs2)e).StructuredLanguageModelList);
            SystemInstances.LanguageModelMgr.AddLateLanguageModel += handler;
            try
            {
                Host.Batch("build application " + stApp);
            }
            finally
            {
                // Removed in finally so that later builds do not keep writing into this test's
                // variable.
                SystemInstances.LanguageModelMgr.AddLateLanguageModel -= handler;
            }
            Assert.Contains("PROGRAM __datasourcesFrameVisualCallTree", stLate);
            Assert.Contains("frameData0.sPath := 'Visualization.F1';", stLate);
            // Only the frame F1 gets a frameData entry, and the rectangle adds none.
            Assert.DoesNotContain("frameData1", stLate);
        }

        [Fact]
        public void TheGeneratedListsFollowTheDataSourcesWhenTheyAreBrowsedRenamedAndRemoved()
        {
            string stApp = Ide.Unique("App");
            string stSources = Sources(stApp);
            // Generated objects sit beside the sources, in DataSources_Objects: one per data
            // source, named after it, plus one named with a Constants suffix.
            string stObjects = stApp + "/DataSources_Objects/";
            // Adding the Data Sources object created a DatasourcesTask in the task configuration.
            Assert.IsAssignableFrom<ITaskObject>(Ide.Object(stApp + "/Task Configuration/DatasourcesTask"));
            Host.Batch("object addbelow " + stSources + " \"Data Source\" PlcA");
            Host.Batch("object addbelow " + stSources + " \"Data Source\" PlcB");
            Host.Batch("datasource browse " + stSources + "/PlcA LineApp class Error var nSpeed INT");
            Host.Batch("datasource browse " + stSources + "/PlcB PumpApp var xRun BOOL");
            Assert.Contains("\tnSpeed : INT;", Ide.Text(stObjects + "PlcA", 0));
            Assert.Contains("LineApp_nCountLatchVars : UDINT := 2;", Ide.Text(stObjects + "PlcAConstants", 0));

            Host.Batch("object rename " + stSources + "/PlcB Pump");
            // Renaming PlcB renames its generated list to Pump, with the same variables, and the
            // old name no longer resolves.
            Assert.Contains("\txRun : BOOL;", Ide.Text(stObjects + "Pump", 0));
            Assert.ThrowsAny<Exception>(() => Ide.Find(stObjects + "PlcB"));

            Host.Batch("object remove " + stSources + "/PlcA");
            // Removing PlcA removes its generated objects, while those of the remaining source
            // stay.
            Assert.ThrowsAny<Exception>(() => Ide.Find(stObjects + "PlcAConstants"));
            Assert.NotNull(Ide.Object(stObjects + "PumpConstants"));

            Host.Batch("object remove " + stSources);
            // Removing the Data Sources object removes the whole generated folder.
            Assert.ThrowsAny<Exception>(() => Ide.Find(stApp + "/DataSources_Objects"));
        }
    }
}
