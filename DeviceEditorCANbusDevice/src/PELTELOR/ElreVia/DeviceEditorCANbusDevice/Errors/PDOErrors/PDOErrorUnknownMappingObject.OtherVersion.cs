/*
 * Reports a PDO mapping entry that points to an unknown object, with severity Error. The message
 * gives the mapped index and sub-index and the mapping object's own index and sub-index.
 * Navigation goes to that mapping object.
 */
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
    public class PDOErrorUnknownMappingObject : PDOErrorBase
    {
        public PDOErrorUnknownMappingObject(int nProjectHandle, Guid objectGuid, PDOObject pdo, PDOMappingEntry mapping)
            : base(nProjectHandle, objectGuid, pdo)
        {
            Mapping = mapping;
        }

        public PDOMappingEntry Mapping { get; set; }

        public override IODObject AffectedObject
        {
            get
            {
                // A null Mapping yields null, so the base Position is used.
                return Mapping?.PDOMappingObj;
            }
        }

        public override string Text
        {
            get
            {
                // Appended after the shared header that names the device and the PDO index.
                return base.Text + string.Format(Strings.CompilePDOUnkownMappingObject, Mapping.uiMappedIndex, Mapping.byMappedSubIdx, Mapping.PDOMappingObj.Index, Mapping.PDOMappingObj.SubIndex);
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
