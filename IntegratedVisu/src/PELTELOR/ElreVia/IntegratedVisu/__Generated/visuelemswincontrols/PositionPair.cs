/*
 * Holds a width plus a text style and a record slot for each of a header and a row. Constructing
 * one runs ResetState, which calls __init to set Width to 0, both styles to the global
 * Commands.Texts style and both slots to null. __getDeepCopy builds a fresh instance this way and
 * then copies the source's fields into it with __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class PositionPair
    {
        public short Width;

        public TextStyle HeaderStyle;

        public RecordSlot HeaderSlot;

        public TextStyle RowStyle;

        public RecordSlot RowSlot;

        public PositionPair(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            // HINT: This call could be an overwritten method (virtual call in constructor)
            ResetState(false, false, (__GlobalContext)GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            Width = 0;
            // Both styles start as the same Commands.Texts object from the global context, so
            // header and row share one default style until one is replaced.
            HeaderStyle = __inst.Visuelembase.Commands.Texts;
            HeaderSlot = null;
            RowStyle = __inst.Visuelembase.Commands.Texts;
            RowSlot = null;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            PositionPair tmp = new PositionPair(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Assigns every field directly and calls no __getDeepCopy on the styles or slots. obj must
        /// be a PositionPair, or the cast throws InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PositionPair typedObj = (PositionPair)obj;
            Width = typedObj.Width;
            HeaderStyle = typedObj.HeaderStyle;
            HeaderSlot = typedObj.HeaderSlot;
            RowStyle = typedObj.RowStyle;
            RowSlot = typedObj.RowSlot;
        }

        /// <summary>
        /// Restores __init's defaults and returns false whatever the arguments are.
        /// </summary>
        public virtual bool ResetState(bool retain, bool copying, IGlobalContext GlobalContext)
        {
            // Start with default initialization
            __init(GlobalContext);

            bool result = false;

            return result;
        }
    }
}
