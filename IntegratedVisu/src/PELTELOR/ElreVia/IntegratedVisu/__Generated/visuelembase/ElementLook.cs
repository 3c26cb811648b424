/*
 * Holds six look values for one element and gives them defaults, copies and a checksum. The
 * constructor calls Prepare, which calls __init, so every new instance starts from defaults, with
 * DefaultFlags read from the shared context. __getDeepCopy builds such a fresh instance, and
 * __MOVE then overwrites all six fields from the source. __checksum folds the same six fields in a
 * fixed order.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Holds line and look settings for one element. Version starts at 1.
    /// </summary>
    public class ElementLook : IVisuStructElementLook
    {
        public short Version;
        public long ValueA;
        public long ValueB;
        public int LineWidth;
        public int LineStyle;
        public short DefaultFlags;
        public ElementLook(IGlobalContext GlobalContext)
        {
            // GlobalContext must be a __GlobalContext, because any other IGlobalContext makes this
            // cast throw InvalidCastException.
            __GlobalContext thisContext = (__GlobalContext)GlobalContext;
            this.Prepare(false, false, GlobalContext);

        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            // __init reads Visuelembase through the cast context, so that member must already be
            // set when any ElementLook is created.
            __GlobalContext thisContext = (__GlobalContext)GlobalContext;
            this.Version = 1;
            this.ValueA = 0;
            this.ValueB = 0;
            this.LineWidth = 0;
            this.LineStyle = 0;
            // Default flags come from the shared context at creation time, not from a constant.
            this.DefaultFlags = thisContext.Visuelembase.VariableNames.AnimationMode;

        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext thisContext = (__GlobalContext)GlobalContext;
            // The new instance already holds the defaults from __init, and __MOVE replaces every
            // one of them, so the copy ends up equal to the source.
            ElementLook __getDeepCopyResult = new ElementLook(GlobalContext);
            __getDeepCopyResult.__MOVE(this, GlobalContext);
            return __getDeepCopyResult;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // obj must be an ElementLook, or the cast throws. A new field needs a line here, in
            // __init and in __checksum, or copies and checksums will silently leave it out.
            ElementLook __tempCastObj = (ElementLook)obj;
            this.Version = __tempCastObj.Version;
            this.ValueA = __tempCastObj.ValueA;
            this.ValueB = __tempCastObj.ValueB;
            this.LineWidth = __tempCastObj.LineWidth;
            this.LineStyle = __tempCastObj.LineStyle;
            this.DefaultFlags = __tempCastObj.DefaultFlags;
        }

        /// <summary>
        /// Each field is rotated right by 2 within 32 bits and added, and then the running sum is
        /// rotated right by 3. The field order is part of the result, so reordering, adding or
        /// removing a field changes every checksum.
        /// </summary>
        public virtual long __checksum()
        {
            long checksum = 0;
            // With the rotation described above, Version 1 becomes 0x40000000 after the rotate by
            // 2, and the running sum is 0x08000000 after the rotate by 3.
            checksum = checksum + __Predefined.__Rotate.ror((long)this.Version, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            checksum = checksum + __Predefined.__Rotate.ror(this.ValueA, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            checksum = checksum + __Predefined.__Rotate.ror(this.ValueB, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            checksum = checksum + __Predefined.__Rotate.ror((long)this.LineWidth, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            checksum = checksum + __Predefined.__Rotate.ror((long)this.LineStyle, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            checksum = checksum + __Predefined.__Rotate.ror((long)this.DefaultFlags, 2, 32);
            checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
            return checksum;
        }

        public virtual bool Prepare(bool initFlag, bool retainFlag, IGlobalContext GlobalContext)
        {
            // initFlag and retainFlag are ignored, so each call resets every field to its default
            // and returns false.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }


    }


}
