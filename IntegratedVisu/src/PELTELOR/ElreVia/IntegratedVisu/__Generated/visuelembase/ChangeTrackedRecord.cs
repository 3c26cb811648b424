using System;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Keeps the current look, the look last committed as Previous, and flag bits marking which
    /// parts changed.
    /// </summary>
    public class ChangeTrackedRecord
    {
        public ElementLook Current;
        public int ChangeFlags;
        public ElementLook Previous;
        /// <summary>
        /// The layer record that GroupElement, ImageElement and VisuElement.WithPaint hand their dispatcher before Commit and take
        /// back (a copy) after it (and Commit's lines reach only the looks):
        /// it is kept as handed in.
        /// </summary>
        public ElementLayer dd;

        public ChangeTrackedRecord(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            // Both looks are new objects, so after a reset Current and Previous never share an
            // instance.
            this.Current = new ElementLook(GlobalContext);

            this.ChangeFlags = 0;

            this.Previous = new ElementLook(GlobalContext);
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            ChangeTrackedRecord tmp = new ChangeTrackedRecord(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ChangeTrackedRecord f = (ChangeTrackedRecord)obj;
            // Current and Previous are both deep-copied, so no look is shared with the source.
            this.Current = (ElementLook)f.Current.__getDeepCopy(GlobalContext);
            this.ChangeFlags = f.ChangeFlags;
            this.Previous = (ElementLook)f.Previous.__getDeepCopy(GlobalContext);
        }

        // checksum method
        public virtual long __checksum()
        {
            // The seed is 0, so the value depends only on the contents. The nested look checksums
            // are folded in with the same rotate-and-add step, in the order Current, ChangeFlags,
            // Previous.
            long checksum = 0;
            checksum += __Rotate.ror(Current.__checksum(), 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror((long)this.ChangeFlags, 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            checksum += __Rotate.ror(Previous.__checksum(), 2, 32);
            checksum = __Rotate.ror(checksum, 3, 32);
            return checksum;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public virtual void Commit(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            // Only the parts whose flag bit is set are copied into Previous. Unflagged parts keep
            // their old committed value.
            if ((this.ChangeFlags & GlobalContextImpl.Visuelembase.VariableNames.LevelOne) != 0)
            {
                // Masking with 0xffffffff keeps the low 32 bits, e.g. 0x1_0000_0005 is stored as
                // 5.
                this.Previous.ValueB = this.Current.ValueB & 0xffffffff;
            }
            if ((this.ChangeFlags & GlobalContextImpl.Visuelembase.VariableNames.SizeFour) != 0)
            {
                this.Previous.ValueA = this.Current.ValueA & 0xffffffff;
            }
            if ((this.ChangeFlags & GlobalContextImpl.Visuelembase.VariableNames.SizeTwo) != 0)
            {
                this.Previous.Version = this.Current.Version;
            }
            // The flags are cleared only after all the flagged copies, so a part changed after
            // this Commit is seen at the next Commit.
            this.ChangeFlags = 0;
        }

        public virtual bool Activate(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual long GetChecksum(IGlobalContext GlobalContext)
        {
            return __checksum();
        }
    }
}
