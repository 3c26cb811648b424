/*
 * Describes a CIP object address (class, instance and attribute), marked as a generic object or a
 * connection point, and turns it into an EPath. The type only decides whether the instance number
 * goes in as an instance or a connection-point segment. Clone copies the address and name but not
 * the type, and Equals compares only the numbers.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public class CIPObject
    {
        public enum CIPObjectType
        {
            GENERIC_OBJECT = 0,
            CONNECTION_POINT
        }

        private CIPObjectType eObjectType;
        public string stName = string.Empty;

        public CIPObjectType ObjectType
        {
            get
            {
                return this.eObjectType;
            }
        }
        public ushort usClass = 0x04;
        public UInt32 uiInstance;
        public ushort usAttribute;

        public CIPObject(CIPObjectType eType)
        {
            this.eObjectType = eType;
        }

        public void Clone(CIPObject original)
        {
            this.usClass = original.usClass;
            this.uiInstance = original.uiInstance;
            this.usAttribute = original.usAttribute;
            this.stName = original.stName;
        }

        public bool IsZero
        {
            get
            {
                if (this.usClass == 0 && this.usAttribute == 0 && this.uiInstance == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// An all-zero address never equals anything, not even another all-zero one. Otherwise
        /// class, instance and attribute must all match; name and type are ignored.
        /// </summary>
        public bool Equals(CIPObject original)
        {
            if (this.IsZero)
            {
                return false;
            }
            if (this.usClass == original.usClass && this.usAttribute == original.usAttribute && this.uiInstance == original.uiInstance)
            {
                return true;
            }
            return false;
        }

        public EPath GetEPath(bool bPadded, bool bWithAssemblyClass, bool bForceAttributeID)
        {
            EPath path = new EPath((bPadded) ? EPath.EPathType.PADDED : EPath.EPathType.PACKED);
            if (bWithAssemblyClass)
            {
                path.AppendLogicalSegment(EPath.LogicalSegmentType.CLASS, usClass);
            }
            if (this.ObjectType == CIPObjectType.GENERIC_OBJECT)
            {
                path.AppendLogicalSegment(EPath.LogicalSegmentType.INSTANCE, (int)uiInstance);
            }
            else if (this.ObjectType == CIPObjectType.CONNECTION_POINT)
            {
                path.AppendLogicalSegment(EPath.LogicalSegmentType.CONNECTIONPOINT, (int)uiInstance);
            }

            // Attribute 0x03 is left out unless bForceAttributeID is set. For example, class 4,
            // instance 100, attribute 3 with the class flag set gives only class 4 and instance
            // 100 segments.
            if (this.usAttribute != 0x03 || bForceAttributeID)
            {
                path.AppendLogicalSegment(EPath.LogicalSegmentType.ATTRIBUTE, usAttribute);
            }

            return path;
        }
    }
}
