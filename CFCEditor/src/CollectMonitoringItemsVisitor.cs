/*
 * Sorts the CFC elements passed to it during a visit into three lists by the type GUID read from
 * each element's TypeGuidAttribute: input, output and box elements. Elements of any other type are
 * passed over and not kept.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;


namespace PELTELOR.ElreVia.CFCEditor
{
    class CollectMonitoringItemsVisitor : AbstractCFCItemVisitor
    {
        private LList<ICFCElement> _inputList = new LList<ICFCElement>();
        private LList<ICFCElement> _outputList = new LList<ICFCElement>();
        private LList<ICFCElement> _boxList = new LList<ICFCElement>();

        #region AbstractCFCItemVisitor

        protected override bool DoAction(ICFCElement item)
        {
            Guid g = TypeGuidAttribute.FromObject(item).Guid;

            // An element matches at most one branch, so it goes into at most one list; visiting
            // the same element twice adds it twice.
            if (g == Common.GUID_CFCINPUTELEMENT)
            {
                _inputList.Add(item);
            }
            else if (g == Common.GUID_CFCOUTPUTELEMENT)
            {
                _outputList.Add(item);
            }
            else if (g == Common.GUID_CFCBOXELEMENT)
            {
                _boxList.Add(item);
            }
            
            return true;
        }
        #endregion

        public IEnumerable<ICFCElement> InputElements
        {
            get { return _inputList; }
        }
        public IEnumerable<ICFCElement> OutputElements
        {
            get { return _outputList; }
        }
        public IEnumerable<ICFCElement> BoxElements
        {
            get { return _boxList; }
        }

    }
}
