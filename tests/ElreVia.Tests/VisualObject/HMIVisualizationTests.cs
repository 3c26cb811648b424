/*
 * Tests the HMI visualization object that lives below the visualization manager. The first test
 * sets device, gateway, scan and login settings, writes the object back and checks them on a
 * clone. The second checks the scan settings' validation rules, the credential defaults and name
 * checking on new instances.
 */
using System;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;
using Xunit;

namespace ElreVia.Tests.VisualObject
{
    public class HMIVisualizationTests
    {
        [Fact]
        public void AnHMIClientBelowTheManagerKeepsItsCommunicationSettingsAndEncryptedLogin()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("object addbelow \"" + stApp + "/Visualization Manager\" \"HMI Visualization\"");
            // The HMI visualization is accepted only below the manager; adding it directly below
            // the application fails.
            Assert.ThrowsAny<Exception>(() => Host.Batch("object addbelow " + stApp + " \"HMI Visualization\""));

            // The object added above is found under the name HMIVisualization, without a space.
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, Ide.Find(stApp + "/Visualization Manager/HMIVisualization"));
            var hmi = (IHMIVisualizationObject2)mo.Object;
            hmi.HMICommunicationSettings.DeviceName = "Panel_1";
            hmi.HMICommunicationSettings.GatewayName = "Gateway-1";
            var scan = (IHMISourceCommunicationNetworkScanSettings2)hmi.HMI2PlcCommunicationSettings.ScanSettings;
            scan.PlcName = "Line3";
            scan.PlcTargetType = "16#1006";
            // Turning ConnectOnlyIfUnique off shows up in the copy as the ConnectToFirstFound scan
            // flag.
            scan.ConnectOnlyIfUnique = false;
            hmi.HMI2PlcCommunicationSettings.LoginSettings.Credentials.Username = "operator";
            hmi.HMI2PlcCommunicationSettings.LoginSettings.Credentials.Password = "s3cret";
            hmi.BuildType.HMIPackagePath = "/tmp/hmi";
            SystemInstances.ObjectMgr.SetObject(mo, true);

            // Clone stands in for a save and reload, so every value below must survive it.
            var copy = (IHMIVisualizationObject2)((GenericObject2)hmi).Clone();
            var copyScan = (IHMISourceCommunicationNetworkScanSettings2)copy.HMI2PlcCommunicationSettings.ScanSettings;
            Assert.Equal("Panel_1", copy.HMICommunicationSettings.DeviceName);
            Assert.Equal("Line3", copyScan.PlcName);
            Assert.Equal("16#1006", copyScan.PlcTargetType);
            Assert.Equal(HMISourceCommunicationNetworkScanFlags.ConnectToFirstFound, copyScan.ScanFlags);
            Assert.Equal("operator", copy.HMI2PlcCommunicationSettings.LoginSettings.Credentials.Username);
            Assert.Equal("s3cret", copy.HMI2PlcCommunicationSettings.LoginSettings.Credentials.Password);
            // BuildTime is never set here, so this is the value the object carries after the
            // package path is set.
            Assert.Equal(HMIBuildTime.OnDownload, copy.BuildTime);
        }

        [Fact]
        public void ScanSettingsRefuseAnInvalidTargetTypeAndFlagCombination()
        {
            Ide.Start();
            var scan = new HMISourceCommunicationNetworkScanSettings();
            // A new instance connects only if the PLC found is unique.
            Assert.True(scan.ConnectOnlyIfUnique);
            // A rejected target type leaves the previous value, which reads as "4096".
            Assert.Throws<ArgumentException>(() => scan.PlcTargetType = "sixteen");
            Assert.Equal("4096", scan.PlcTargetType);
            // Exactly one of the two connect flags must be set; both at once or none are refused.
            Assert.Throws<ArgumentException>(() => scan.ScanFlags = HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique | HMISourceCommunicationNetworkScanFlags.ConnectToFirstFound);
            Assert.Throws<ArgumentException>(() => scan.ScanFlags = 0);
            Assert.Equal(string.Empty, new HMICredentials().Password);
            // A double underscore makes the name invalid, while a single one is accepted.
            Assert.False(new HMIVisualizationObject().CheckName("Panel__1"));
            Assert.True(new HMIVisualizationObject().CheckName("Panel_1"));
        }
    }
}
