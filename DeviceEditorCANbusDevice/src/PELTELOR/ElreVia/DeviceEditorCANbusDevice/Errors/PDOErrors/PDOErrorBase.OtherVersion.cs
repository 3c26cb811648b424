/*
 * Builds the message text and editor navigation target shared by all PDO compile errors. Text
 * names the device and the PDO index, and subclasses append their own detail. Position sends the
 * editor to the PDO page of the object a subclass reports as affected, or falls back to the base
 * position.
 */
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
    public abstract class PDOErrorBase : CANErrorBase
    {
        public PDOErrorBase(int nProjectHandle, Guid objectGuid, PDOObject pdo)
            : base(nProjectHandle, objectGuid)
        {
            PDO = pdo;
        }

        public PDOObject PDO { get; set; }

        /// <summary>
        /// Has no setter and no initializer, so it is always null unless a subclass overrides it;
        /// Position then uses the base position.
        /// </summary>
        public virtual IODObject AffectedObject { get; }

        public override string Text
        {
            get
            {
                // When the object cannot be resolved, the text uses Strings.UnknownDevice as the
                // name.
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid);
                string stName = Strings.UnknownDevice;

                if (stub != null)
                {
                    stName = stub.Name;
                }

                return string.Format(Strings.CompilePDOHead, stName, PDO.uiIndex);
            }
        }

        public override long Position
        {
            get
            {
                // If a specific processobject is given, navigate to its page
                if (AffectedObject != null)
                {
                    // Only reached when a subclass supplies an object, such as the communication
                    // or mapping object.
                    return PDOPage.CalculatePagePosition(AffectedObject);
                }
                return base.Position;
            }
        }

    }
}
