/*
 * Message category with a constant label and no icon, identified by its type GUID.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    [TypeGuid("{AB7E1BE9-5B66-49a8-865F-81C856677EB6}")] 
    class ASiMessageCategory : IMessageCategory
    {
        #region IMessageCategory Members

        public string Text
        {
            get { return "ASI Error"; }
        }

        public Icon Icon
        {
            get { return null; }
        }

        #endregion
    }
}
