using System;
using ElreVia.OnlineStandIn;
using ElreVia.Tests.Online;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ScriptDriverOnline;
using PELTELOR.ElreVia.ScriptEngine;
using Xunit;

namespace ElreVia.Tests.Scripting
{
    /// <summary>059's online device for scripts, on a device object of the primary project and the controller stand-in.</summary>
    [Collection("Options")]
    public class OnlineDeviceTests : IClassFixture<ControllerFixture>
    {
        /// <summary>
        /// Adds a device from its quoted description and returns the new object's GUID, so every
        /// test works on its own device.
        /// </summary>
        private static Guid AddDevice() => Devices.Devices.Add("\"Demo Controller\"").MetaObject.ObjectGuid;

        [Fact]
        public void ResetOriginConnectsOnceAndClearsTheController()
        {
            Guid device = AddDevice();
            var run = new ScriptExecutionEventArgs();
            var scriptObject = ScriptOnline.Projects.CreateScriptObject(ScriptOnline.Projects.PrimaryScriptProject, device);
            Assert.Equal(device, scriptObject.BaseObject.guid);
            using (var online = new OnlineDevice(scriptObject, run))
            {
                // Nothing before this call logs in, so this call must open the session that the
                // next assertion checks.
                online.reset_origin();
                Assert.True(OnlineSession.IsConnected);
                // A downloaded application gives STATUS something to report; the reply ends with
                // the downloaded payload.
                OnlineSession.SendRaw("DOWNLOAD App1 7F01");
                Assert.Equal("0 STOP 7F01", OnlineSession.SendRaw("STATUS App1"));
                // The second call runs while the session is already open; afterwards the payload
                // is gone from the reply and the state stays STOP.
                online.reset_origin();
                Assert.Equal("0 STOP ", OnlineSession.SendRaw("STATUS App1"));
                // The manager's own online device for the same GUID must wrap to an equal
                // OnlineDevice, so equality follows the device and not the wrapped object.
                using (var other = new OnlineDevice(SystemInstances.OnlineMgr.GetOnlineDevice(device), run))
                    Assert.Equal(online, other);
            }
            // Disposing the outer wrapper at the end of the using block has closed the session.
            Assert.False(OnlineSession.IsConnected);
        }

        [Fact]
        public void ARemovedDeviceOrAnOlderOnlineDeviceIsRefused()
        {
            Guid device = AddDevice();
            var scriptObject = ScriptOnline.Projects.CreateScriptObject(ScriptOnline.Projects.PrimaryScriptProject, device);
            // After removal, the script object still exists but its device is gone from the
            // project, and the constructor must see that.
            scriptObject.BaseObject.remove();
            Assert.Throws<InvalidOperationException>(() => new OnlineDevice(scriptObject, new ScriptExecutionEventArgs()));
            // OlderOnlineDevice implements only IOnlineDevice, and the constructor refuses that as
            // well.
            Assert.Throws<InvalidOperationException>(() => new OnlineDevice(new OlderOnlineDevice(), new ScriptExecutionEventArgs()));
        }

        /// <summary>
        /// The smallest IOnlineDevice possible: never connected, and its event accessors ignore
        /// every handler.
        /// </summary>
        private class OlderOnlineDevice : IOnlineDevice
        {
            public bool IsConnected => false;
            public event AfterDeviceLoginEventHandler AfterDeviceLogin { add { } remove { } }
        }
    }
}
