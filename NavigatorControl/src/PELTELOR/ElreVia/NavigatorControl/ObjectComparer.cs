/*
 * Orders navigator nodes by looking up each node's meta object stub, and its parent's stub, in the
 * project chosen by ProjectHandle. Nodes whose parent keeps its own sub-object order go after all
 * other nodes, grouped by parent guid and then ranked by stored Index. All other nodes sort by
 * type name and then by original name, ignoring case, and SortAscending can reverse that part. The
 * non-generic Compare casts its arguments and delegates to the typed one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NavigatorControl
{
    class ObjectComparer : IComparer<ObjectNode>, System.Collections.IComparer
    {
        public bool SortByType
        {
            get { return _bSortByType; }
            set { _bSortByType = value; }
        }

        public bool SortAscending
        {
            get { return _bSortAscending; }
            set { _bSortAscending = value; }
        }

        public int ProjectHandle
        {
            get { return _nProjectHandle; }
            set { _nProjectHandle = value; }
        }

        private bool _bSortByType = true;
        private bool _bSortAscending = true;
        /// <summary>
        /// Stays -1 until set, so set ProjectHandle before sorting, because every stub lookup uses
        /// it.
        /// </summary>
        private int _nProjectHandle = -1;

        public int Compare(ObjectNode x, ObjectNode y)
        {
            IMetaObjectStub objNodeX = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, x.ObjectGuid);
            IMetaObjectStub objNodeY = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, y.ObjectGuid);
            
            Debug.Assert(objNodeX != null);
            Debug.Assert(objNodeY != null);

            // Root objects, whose parent guid is empty, and objects under parents that do not keep
            // their own order fall through to the type and name sort.
            IMetaObjectStub objParentX = objNodeX.ParentObjectGuid != Guid.Empty ? SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, objNodeX.ParentObjectGuid) : null;
            IMetaObjectStub objParentY = objNodeY.ParentObjectGuid != Guid.Empty ? SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, objNodeY.ParentObjectGuid) : null;
            bool bOrderedX = objParentX != null && objParentX.OrderedSubObjects;
            bool bOrderedY = objParentY != null && objParentY.OrderedSubObjects;
            // For example, an ordered X against an unordered Y returns 1, placing X later whatever
            // SortAscending says.
            if (bOrderedX != bOrderedY)
            {
                // Objects under a parent that keeps its own order are placed after all other objects.
                return bOrderedX ? 1 : -1;
            }
            if (bOrderedX)
            {
                // Objects under such parents are grouped by parent.
                int nParentResult = objNodeX.ParentObjectGuid.CompareTo(objNodeY.ParentObjectGuid);
                if (nParentResult != 0)
                {
                    return nParentResult;
                }

                // Subtracting indexes gives the sign directly: 2 and 5 yield -3, so X comes first;
                // this result is never reversed.
                return objNodeX.Index - objNodeY.Index;
            }

            int nResult = 0;
            if (_bSortByType)
            {
                Type typeX = x.ObjectType;
                Type typeY = y.ObjectType;

                Debug.Assert(typeX != null);
                Debug.Assert(typeY != null);
                
                // Only the short type Name is compared, so types with equal names from different
                // namespaces tie and are ranked by name.
                nResult = String.Compare(typeX.Name, typeY.Name, StringComparison.OrdinalIgnoreCase);
            }

            if (nResult == 0)
            {
                nResult = String.Compare(x.OrgName, y.OrgName, StringComparison.OrdinalIgnoreCase);
            }

            // Negation reverses only the type and name ordering, not the ordered-parent branches
            // above.
            return _bSortAscending ? nResult : -nResult;
        }

        public int Compare(object x, object y)
        {
            // A non-ObjectNode argument makes the cast throw InvalidCastException.
            return Compare((ObjectNode)x, (ObjectNode)y);
        }
    }
}
