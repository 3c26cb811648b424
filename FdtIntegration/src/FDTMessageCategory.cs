/*
 * Names the category that FDT log messages are filed under; its shared Singleton instance reports
 * the text FDT and no icon.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System.Drawing;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Messages;

    /// <summary>
    /// The message category of the FDT integration's log messages.
    /// </summary>
    [TypeGuid("{3B0B5D7E-2C4A-4F1E-9E57-8F3A1C6D2B94}")]
    public class FDTMessageCategory : IMessageCategory
    {
        public static readonly FDTMessageCategory Singleton = new FDTMessageCategory();

        public Icon Icon
        {
            get { return null; }
        }

        public string Text
        {
            get { return "FDT"; }
        }
    }
}
