/*
 * Builds an application with one data source and writes alarm-configuration and trend-recording
 * XML to temp files. It passes those paths to the "datasource browse" batch command and reads the
 * parsed objects back from the source's LastAdditionalBrowseInfoResult. The XML mixes usable
 * entries with nameless, non-numeric or non-base64 ones, and the asserts show which survive. A
 * second browse with a configuration that has no application must fail and leave the earlier
 * result in place.
 */
using System;
using System.IO;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.DataSourcesObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using Xunit;

namespace ElreVia.Tests.DataSources
{
    /// <summary>The browse info of a data source (008): what the remote device sends as XML, read by the browse-info helper.</summary>
    [Collection("TextEditing")]
    public class DataSourceBrowseTests
    {
        /// <summary>
        /// Writes the text to a temp .xml file named through Ide.Unique and returns its path. The
        /// file is not deleted afterwards.
        /// </summary>
        private static string Xml(string stText)
        {
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("browse") + ".xml");
            File.WriteAllText(stFile, stText);
            return stFile;
        }

        private static IDataSourceObject Source(string stPath) => (IDataSourceObject)Ide.Object(stPath);

        [Fact]
        public void TheAlarmConfigurationAndTrendRecordingsThatTheDeviceSendsBecomeTheBrowseInfo()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Data Sources\"");
            Host.Batch("object addbelow " + stApp + "/DataSources \"Data Source\" PlcA");
            string stAlarms = Xml("<alarmconfiguration application=\"LineApp\"><alarmclasses><alarmclass name=\"Error\"/><alarmclass/><alarmclass name=\"Warning\"/></alarmclasses>"
                + "<alarmgroups countlatchvars=\"x\"><alarmgroup name=\"Motors\"><alarm/><alarm/><alarm/></alarmgroup><alarmgroup name=\"Valves\"/></alarmgroups>"
                + "<referencedimages><imagepool name=\"Icons\"><image id=\"Motor\" fileid=\"motor.png\">AQID</image><image id=\"Broken\">not-base64!</image></imagepool>"
                + "<imagepool name=\"GlobalImagePool\"/><imagepool/></referencedimages></alarmconfiguration>");
            string stTrends = Xml("<trendrecordings application=\"LineApp\"><trendrecording name=\"Temp\"/><trendrecording/></trendrecordings>");
            Host.Batch("datasource browse " + stApp + "/DataSources/PlcA " + stAlarms + " " + stTrends);

            IAdditionalBrowseInfo[] result = Source(stApp + "/DataSources/PlcA").LastAdditionalBrowseInfoResult.ToArray();
            IAlarmConfigInfo alarms = (IAlarmConfigInfo)result[0];
            Assert.Equal("LineApp", alarms.Application);
            // The alarmclass without a name attribute is left out, so only the two named classes
            // remain.
            Assert.Equal(new[] { "Error", "Warning" }, alarms.GetAlarmClasses().Select(c => c.Name));
            // CountAlarms is the number of alarm children: Motors has three, and Valves has none.
            Assert.Equal(new[] { "Motors 3", "Valves 0" }, alarms.GetAlarmGroups().Select(g => g.Name + " " + g.CountAlarms));
            var config = (PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo.AlarmConfigInfo)alarms;
            // The countlatchvars attribute holds "x", which is not a number, yet the count still
            // comes out as 2.
            Assert.Equal(2, config.CountLatchVariables);
            Assert.Equal(1, config.CountMessages);
            // The pool named Icons gets the application name as prefix, GlobalImagePool keeps its
            // own name, and the pool without a name is dropped.
            Assert.Equal(new[] { "LineApp_Icons", "GlobalImagePool" }, config.ImagePools.Select(p => p.Name));
            IImagePoolItemInfo image = config.ImagePools[0].GetImagePoolItems().Single();
            // Single holds only because the Broken image, whose content is not valid base64, was
            // dropped. The Motor image keeps its file id, and its text content comes back as the
            // bytes 1,2,3.
            Assert.Equal("Motor motor.png 1,2,3", image.ID + " " + image.FileID + " " + string.Join(",", image.FileContent));
            // The trend info is the second result, after the alarm configuration, and its nameless
            // recording is dropped.
            Assert.Equal(new[] { "Temp" }, ((ITrendRecordingManagerInfo)result[1]).GetTrendRecordings().Select(t => t.Name));

            string stNoApplication = Xml("<alarmconfiguration><alarmclasses><alarmclass name=\"Error\"/></alarmclasses></alarmconfiguration>");
            // Without an application attribute the browse command throws.
            Assert.ThrowsAny<Exception>(() => Host.Batch("datasource browse " + stApp + "/DataSources/PlcA " + stNoApplication));
            // The failed browse did not replace the earlier result, which still holds its two
            // entries.
            Assert.Equal(2, Source(stApp + "/DataSources/PlcA").LastAdditionalBrowseInfoResult.Count());
            // The image pool that the browse added holds no picture (1,2,3): its folder goes, as a visualisation's run
            // (visu run) takes every image pool of the project.
            PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find(stApp + "/DataSources_Objects"));
        }
    }
}
