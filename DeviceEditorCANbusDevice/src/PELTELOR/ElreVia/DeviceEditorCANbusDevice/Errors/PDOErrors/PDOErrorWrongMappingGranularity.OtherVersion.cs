/*
 * Error message for a PDO mapping entry whose granularity does not fit: its text names the mapped
 * index and subindex and the mapping object's index and subindex, and the mapping object is
 * reported as the affected object.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
    public class PDOErrorWrongMappingGranularity: PDOErrorBase
    {
        public PDOErrorWrongMappingGranularity(int nProjectHandle, Guid objectGuid, PDOObject pdo, PDOMappingEntry mapping) : base(nProjectHandle, objectGuid, pdo)
        {
            Mapping=mapping;
        }
        public PDOMappingEntry Mapping { get; set; }

        public override IODObject AffectedObject
        {
            get
            {
                // Null when no mapping entry is set.
                return Mapping?.PDOMappingObj;
            }
        }
        public override string Text
        {
            get
            {
                return base.Text+string.Format(Strings.CompilePDOWrongMappingGranularity, Mapping.uiMappedIndex, Mapping.byMappedSubIdx,
                    Mapping.PDOMappingObj.Index, Mapping.PDOMappingObj.SubIndex);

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
