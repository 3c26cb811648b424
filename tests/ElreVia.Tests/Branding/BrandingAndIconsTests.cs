/*
 * Checks the icon and branding services that the host serves once started. Icons come by name at
 * 16 or 32 pixels, the same name returns the same cached object, and an unknown name gives null.
 * Branding values are looked up by section and key, with a null section for top-level values.
 */
using System.Drawing;
using PELTELOR.ElreVia.CommonIcons;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Framework;
using Xunit;

namespace ElreVia.Tests.Branding
{
    /// <summary>The branding provider (076) and the common icons (079) as the platform serves them.</summary>
    public class BrandingAndIconsTests
    {
        [Fact]
        public void TheCommonIconsComeByName()
        {
            Host.Start();
            var provider = (ICommonIconsProvider)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICommonIconsProvider).FullName);
            Icon input = provider.GetIcon(CommonIconNames.IO_INPUT);
            Assert.Equal(16, input.Width);
            Assert.Equal(Color.Green.ToArgb(), input.ToBitmap().GetPixel(5, 8).ToArgb());
            Assert.Equal(32, provider.GetIcon(CommonIconNames.FOLDER_LARGE).Width);
            Assert.Same(input, provider.GetIcon(CommonIconNames.IO_INPUT));
            Assert.Null(provider.GetIcon("NoSuchIcon"));
        }

        [Fact]
        public void TheBrandingNamesProductAndHelpFile()
        {
            Host.Start();
            var branding = ComponentManager.Singleton.CreateInstance<IOEMCustomizationProvider>(new System.Guid("{80E29165-CC17-4202-8D52-4B4F7A96FA30}"));
            Assert.Equal("ElreVia Composer", branding.GetValue(null, "ProductName"));
            Assert.Equal("ElreVia.chm", branding.GetValue("OnlineHelp", "ChmName"));
            // An empty section is not the null top-level section, so the product name is not found
            // under it.
            Assert.False(branding.HasValue("", "ProductName"));
            Assert.Null(branding.GetValue("OnlineHelp", "ProductName"));
        }
    }
}
