/*
 * Base of all pins. The direction is fixed when the pin is constructed, while negation and the
 * set/reset/reference mark can be changed. The mark is stored once as a SetResetRef, and SetReset
 * is a narrower view of that same field.
 */
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A pin of an element: its direction, negation and set/reset/reference mark.</summary>
    public abstract class CFCPin : CFCItem, ICFCPin2
    {
        [DefaultSerialization("Direction")]
        private PinDirection _direction;

        [DefaultSerialization("Negated")]
        private bool _bNegated;

        [DefaultSerialization("SetResetRef")]
        private SetResetRef _setResetRef;

        /// <summary>
        /// Direction has no setter, so subclasses must pass the direction here.
        /// </summary>
        protected CFCPin(PinDirection direction)
        {
            _direction = direction;
        }

        public PinDirection Direction
        {
            get { return _direction; }
        }

        public bool Negated
        {
            get { return _bNegated; }
            set { _bNegated = value; }
        }

        /// <summary>
        /// False here; a subclass overrides it when its pins can carry a set/reset mark.
        /// </summary>
        public virtual bool HasSetReset
        {
            get { return false; }
        }

        /// <summary>
        /// Only values up to SetResetRef.Reset map across by a cast; any higher value, such as a
        /// reference mark, reads as SetReset.None. The setter casts the other way, so the first
        /// values of both enums must keep the same numbers.
        /// </summary>
        public SetReset SetReset
        {
            get { return _setResetRef <= SetResetRef.Reset ? (SetReset)_setResetRef : SetReset.None; }
            set { _setResetRef = (SetResetRef)value; }
        }

        public SetResetRef SetResetRef
        {
            get { return _setResetRef; }
            set { _setResetRef = value; }
        }

        public override void Accept(ICFCItemVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
