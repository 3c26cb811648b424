/*
 * Holds a small settings record: three strings, a flag, a colour value, a short and a ShapePoint
 * box. The constructor calls arm, which calls __init, so every field has its start value before
 * use. __getDeepCopy relies on that: it builds a fresh instance and then copies the source into it
 * with __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    public partial class Cxc
    {
        public bool bbw;
        public long bbx;
        public short afi;
        public __IecString bwp, bwq, bwr;
        public visuelembase.ShapePoint bww;
        
        public Cxc(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // The three strings are created empty here. __MOVE later copies into them in place, so
            // they must never be null.
            this.bwp = new __IecString("");
            this.bwq = new __IecString("");
            this.bwr = new __IecString("");
            this.bbw = false;
            // bbx starts as the white colour constant from the shared context, not as 0.
            this.bbx = __context.Visuelembase.Constants2.ColorWhite;
            this.afi = 0;
            // bww is a new ShapePoint owned by this instance. It is placed at 0,0, and both Extra
            // sizes start at the same value.
            this.bww = new visuelembase.ShapePoint(GlobalContext);
            this.bww.X = 0;
            this.bww.Y = 0;
            this.bww.Extra2 = 76;
            this.bww.Extra1 = 76;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = (__GlobalContext)GlobalContext;
            // The constructor has already run __init, so the strings that __MOVE fills in place
            // exist.
            Cxc result = new Cxc(GlobalContext);
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Cxc source = (Cxc)(obj);
            // The string contents are copied into the existing instances, so this object never
            // shares a string with the source.
            this.bwp.__MOVE(source.bwp);
            this.bwq.__MOVE(source.bwq);
            this.bwr.__MOVE(source.bwr);
            this.bbw = source.bbw;
            this.bbx = source.bbx;
            this.afi = source.afi;
            // bww is replaced by a deep copy, so later changes to either box do not reach the
            // other object.
            this.bww = (visuelembase.ShapePoint)(source.bww.__getDeepCopy(GlobalContext));
        }
        
        /// <summary>
        /// Resets the whole object through __init. The flags bwz and baj are not read, and the
        /// result is always false.
        /// </summary>
        public virtual bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
