/*
 * Records a change to one library item's two visibility flags as an undoable action. Redo applies
 * the new flags through the control and gets back, through out parameters, the flags it replaced,
 * which it stores as the old values. Undo applies the old flags and stores the replaced values
 * back as the new ones. Both calls return the item id in a one-element array.
 */
using PELTELOR.ElreVia.Utilities;
using Ifc=PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
    class ChangeVisibilityAction : AbstractLibManAction
    {
        long _nItemId;
        bool _bOldHideWhenReferencedAsDependency;
        bool _bNewHideWhenReferencedAsDependency;
        /// <summary>
        /// The old values are filled only by Redo, so Redo must run before Undo restores anything
        /// meaningful.
        /// </summary>
        bool _bOldPublishSymbolsInContainer;
        bool _bNewPublishSymbolsInContainer;
        
        public ChangeVisibilityAction(LibManControl control, long nItemId, bool bHideWhenReferencedAsDependency, bool bPublishSymbolsInContainer) : base(control)
        {
            _nItemId = nItemId;
            _bNewHideWhenReferencedAsDependency = bHideWhenReferencedAsDependency;
            _bNewPublishSymbolsInContainer = bPublishSymbolsInContainer;
        }
        
        #region IAction Members

        public override object Undo()
        {
            Control.DoChangeVisibility(_nItemId, _bOldHideWhenReferencedAsDependency, _bOldPublishSymbolsInContainer, out _bNewHideWhenReferencedAsDependency, out _bNewPublishSymbolsInContainer);
            return new long[] { _nItemId };
        }

        public override object Redo()
        {
            Control.DoChangeVisibility(_nItemId, _bNewHideWhenReferencedAsDependency, _bNewPublishSymbolsInContainer, out _bOldHideWhenReferencedAsDependency, out _bOldPublishSymbolsInContainer);
            return new long[] { _nItemId };
        }

        #endregion
    }
}
