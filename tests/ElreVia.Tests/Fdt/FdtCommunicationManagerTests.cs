/*
 * Checks the FDT communication manager system instance in two ways. Channel references are shared
 * per id until released. ConnectRequest on a channel with no service factory fails, and is logged
 * to the FDT communication category only while the user option VerboseMode is on.
 */
using System;
using System.Linq;
using Jigfdt.Fdt100;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.FdtCommunicationManager;
using Xunit;

namespace ElreVia.Tests.Fdt
{
    [Collection("Options")]
    public class FdtCommunicationManagerTests
    {
        /// <summary>
        /// Host.Start runs before the lookup by the interface's full name.
        /// </summary>
        private static IFdtCommunicationManager Manager()
        {
            Host.Start();
            return (IFdtCommunicationManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtCommunicationManager).FullName);
        }

        [Fact]
        public void ChannelsAreSharedByIdUntilReleased()
        {
            IFdtCommunicationManager manager = Manager();
            object a = manager.GetChannelReference("ChannelA");
            Assert.Same(a, manager.GetChannelReference("ChannelA"));
            Assert.NotSame(a, manager.GetChannelReference("ChannelB"));
            manager.ReleaseChannelReference("ChannelA");
            // After a release the same id yields a new channel object.
            Assert.NotSame(a, manager.GetChannelReference("ChannelA"));
        }

        [Fact]
        public void ConnectRequestIsReportedOnlyInVerboseModeAndFailsWithoutAServiceFactory()
        {
            IFdtCommunicationManager manager = Manager();
            Host.PrimaryProject();
            // Random protocol and channel ids keep this test's messages apart from any logged
            // earlier and from other channels.
            string stProtocol = Guid.NewGuid().ToString();
            var channel = (IFdtCommunication)manager.GetChannelReference(Guid.NewGuid().ToString());

            Host.Batch("options set User {C1C52F1C-FD9D-40cd-8E62-D1512B6171C7} VerboseMode false");
            Assert.False(channel.ConnectRequest(null, "quiet", stProtocol, "<frame/>"));
            Host.Batch("options set User {C1C52F1C-FD9D-40cd-8E62-D1512B6171C7} VerboseMode true");
            Assert.False(channel.ConnectRequest(null, "loud", stProtocol, "<frame/>"));
            // VerboseMode is set back to false before the messages are checked.
            Host.Batch("options set User {C1C52F1C-FD9D-40cd-8E62-D1512B6171C7} VerboseMode false");

            string[] texts = SystemInstances.MessageStorage.GetMessages(FdtCommunicationMessageCategory.Singleton).Select(m => m.Text).ToArray();
            // The null callback passed above still appears as <callback> in the logged text.
            Assert.Contains("Connect Request(<callback>, loud, " + stProtocol + ", <frame/>)", texts);
            Assert.DoesNotContain(texts, t => t.Contains("quiet"));
        }
    }
}
