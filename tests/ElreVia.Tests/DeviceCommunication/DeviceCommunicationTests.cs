/*
 * Two checks that need no controller. The single registered ICustomImageProvider must give a 16x16
 * Icon for every CustomImageType of a device identification. CancelEventArgsEx must keep the first
 * exception passed to Cancel, ignore later ones and reject null.
 */
using System;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>The device communication editor's contracts (021/096) and the plug-ins that serve them.</summary>
    public class DeviceCommunicationTests
    {
        [Fact]
        public void TheProfilesImageProviderGivesTheImagesOfTheCommunicationSettings()
        {
            Host.Start();
            // Single fails if no provider is registered, or if more than one is.
            Guid provider = ComponentManager.Singleton.GetTypeGuids(typeof(ICustomImageProvider)).Single();
            var images = ComponentManager.Singleton.CreateInstance<ICustomImageProvider>(provider);
            var device = new DeviceIdentification(4096, "1001 0001", "1.0.0.0");
            foreach (CustomImageType type in Enum.GetValues(typeof(CustomImageType)))
                Assert.Equal(new Size(16, 16), Assert.IsType<Icon>(images.GetCustomImageOrIcon(type, device)).Size);
        }

        [Fact]
        public void AnActivePathChangeIsCancelledByItsFirstCause()
        {
            var change = new CancelEventArgsEx();
            Assert.Null(change.Exception);
            var first = new InvalidOperationException("gateway in use");
            change.Cancel(first);
            // A second cancel leaves the first cause in place.
            change.Cancel(new InvalidOperationException("later"));
            Assert.Same(first, change.Exception);
            // Null is refused even after the change was already cancelled.
            Assert.Throws<ArgumentNullException>(() => change.Cancel(null));
        }
    }
}
