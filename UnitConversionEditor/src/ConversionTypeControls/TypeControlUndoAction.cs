/*
 * Records one change to a conversion's type settings so the editor can undo and redo it. Undo and
 * Redo look the conversion up by name through the host editor, install the old or new type,
 * rebuild ConversionSetting from TypeSettingsInfo and refresh the node. The type control is
 * reloaded only when the changed conversion is the selected one, and Redo skips that reload on its
 * first call.
 */
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls
{
    public class TypeControlUndoAction : IUndoableAction
    {
        #region Declarations
        private ConversionTableNode _node;
        private IConversionType _OldTypeObject;
        private IConversionType _NewTypeObject;
        private IConversionTypeControlHost _Hosteditor;

        private bool _bFirstRedoDone = false;

        #endregion

        #region Construction

        public TypeControlUndoAction(ConversionTableNode node, IConversionType OldTypeObject, IConversionType NewTypeObject, IConversionTypeControlHost Hosteditor)
        {
            _node = node;
            // Clone() is called on both objects, and Undo and Redo install these clones rather
            // than the objects passed in.
            _OldTypeObject = (IConversionType)OldTypeObject.Clone();
            _NewTypeObject = (IConversionType)NewTypeObject.Clone();
            _Hosteditor = Hosteditor;
        }

        #endregion

        #region IUndoableAction implementation

        public string Description
        {
            get { return "TypeControlAction"; }
        }

        public object Undo()
        {
            // The host must be a UnitConversionEditor: the as-cast yields null for any other host,
            // and the next line then throws NullReferenceException.
            UnitConversionEditor unitConversionEditor = _Hosteditor as UnitConversionEditor;
            IUnitConversionObject Conversionobject = unitConversionEditor.GetConversionObject(true);
            IUnitConversionBase conversion = Conversionobject.GetConversion(_node.Conversion.ConversionName);
            conversion.ConversionType = _OldTypeObject;
            conversion.ConversionSetting = conversion.ConversionType.TypeSettingsInfo();

            unitConversionEditor.RefreshNode(conversion);

            if (unitConversionEditor.ConversionEqualNodeSelection(conversion))
            {
                unitConversionEditor.ReloadTypeControlValues(conversion);
            }

            return null;
        }

        public object Redo()
        {
            UnitConversionEditor unitConversionEditor = _Hosteditor as UnitConversionEditor;
            IUnitConversionObject conversionObject = unitConversionEditor.GetConversionObject(true);
            IUnitConversionBase conversion = conversionObject.GetConversion(_node.Conversion.ConversionName);
            conversion.ConversionType = _NewTypeObject;
            conversion.ConversionSetting = conversion.ConversionType.TypeSettingsInfo();

            unitConversionEditor.RefreshNode(conversion);

            // _bFirstRedoDone keeps the first Redo from reloading the control; each later Redo
            // reloads it, as Undo does, when the conversion is selected.
            if(_bFirstRedoDone && unitConversionEditor.ConversionEqualNodeSelection(conversion))
            {
                unitConversionEditor.ReloadTypeControlValues(conversion);
            }

            _bFirstRedoDone = true;

            return null;
        }

        public bool Merge(IUndoableAction action)
        {
             // Returns false for every action, so no other action is ever merged into this one.
             return false;
        }

        #endregion
    }
}
