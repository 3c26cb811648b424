/*
 * Adds two GM devices that differ in name and second argument, opens each in the device editor,
 * and compares the editor's page names. For 92 only the overview page shows; for 93 the parameter
 * and Ethernet pages show too.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The GM device editor's page rules (107) as the device editor asks them.</summary>
    public class GMDeviceEditorTests
    {
        private static string[] PagesOf(DeviceObject device)
        {
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
            return editor.Pages.Select(p => p.PageName).ToArray();
        }

        [Fact]
        public void ParameterPagesAreHiddenForListedDevicesOnly()
        {
            Assert.Equal(new[] { "Overview" }, PagesOf(GMDevices.Add("GM Unit 92", 92, "0000 0001")));
            Assert.Equal(new[] { "Overview", "Device parameters", "Ethernet" }, PagesOf(GMDevices.Add("GM Unit 93", 93, "0000 0001")));
        }
    }
}
