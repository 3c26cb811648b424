/*
 * Supplies the single message category, named "EDS Check" and without an icon, under which the
 * check results are cleared and added; Instance creates it on first access and returns the same
 * object afterwards.
 */
using System.Drawing;
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
    using PELTELOR.ElreVia.Core.Messages;
    using PELTELOR.ElreVia.Core.Components;

    [TypeGuid("{6D231BB7-5DEE-4273-BA07-9F0F320F81FC}")]
    class EDSErrorCategory : IMessageCategory
    {

        private static EDSErrorCategory s_instance;

        public static EDSErrorCategory Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new EDSErrorCategory();
                return s_instance;
            }
        }

        #region IMessageCategory Members

        public string Text
        {
            get { return "EDS Check"; }
        }

        public Icon Icon
        {
            get { return null; }
        }

        #endregion

    }
}
