/*
 * Supplies one shared message category that reports the text "ENIP" and no icon, created on first
 * request.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    [TypeGuidAttribute("{DB09CFB5-5CB3-4928-84A5-41AAA307C744}")]
    public class ENIPMessageCategory : IMessageCategory
    {
        private static ENIPMessageCategory s_instance;
        /// <summary>
        /// The instance is built on the first read and then reused, so every later read returns the
        /// same object.
        /// </summary>
        public static ENIPMessageCategory Instance { get { if (s_instance == null) { s_instance = new ENIPMessageCategory(); } return s_instance; } }

        public string Text
        {
            get { return "ENIP"; }
        }

        public Icon Icon
        {
            // Callers always receive null here, so any display code must handle a missing icon.
            get { return null; }
        }
    }
}
