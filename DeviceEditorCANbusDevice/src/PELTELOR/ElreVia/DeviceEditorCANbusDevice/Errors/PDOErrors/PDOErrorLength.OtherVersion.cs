/*
 * Reports a PDO length error: the message is the shared PDO header plus a wrong-length suffix,
 * severity is always Error, and navigation goes to the PDO's ComObj.
 */
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
    public class PDOErrorLength : PDOErrorBase
    {
        public PDOErrorLength(int nProjectHandle, Guid objectGuid, PDOObject pdo)
            : base(nProjectHandle, objectGuid, pdo)
        {
        }

        public override IODObject AffectedObject
        {
            get
            {
                // A null PDO yields null, so Position falls back to the base position.
                return PDO?.ComObj;
            }
        }
        public override string Text
        {
            get
            {
                return base.Text + Strings.CompilePDOWrongLength;
            }
        }

        public override Severity Severity
        {
            get
            {
                return Severity.Error;
            }
        }
    }
}
