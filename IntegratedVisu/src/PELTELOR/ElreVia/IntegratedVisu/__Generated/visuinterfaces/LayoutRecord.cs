/*
 * Plain record of six numeric layout values. The context constructor zeroes every field through
 * Reset and __init. __MOVE copies each field in turn, and __getDeepCopy pairs the parameterless
 * constructor with __MOVE to build a copy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class LayoutRecord
    {
        public short KindCode;
        public long OffsetX;
        public long SizeX;
        public int Columns;
        public int Rows;
        public short Level;
        public LayoutRecord(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Reset(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves the fields at the C# defaults, which are zero as well. __getDeepCopy uses it to
        /// skip Reset, since __MOVE overwrites every field straight after.
        /// </summary>
        public LayoutRecord()
        {
            return;
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.KindCode = (short) 0;
            this.OffsetX = (long) 0;
            this.SizeX = (long) 0;
            this.Columns = (int) 0;
            this.Rows = (int) 0;
            this.Level = (short) 0;
            return;
        }
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            LayoutRecord retValue = new LayoutRecord();
            retValue.__MOVE((LayoutRecord) this, GlobalContext);
            return retValue;
        }
        /// <summary>
        /// All six fields are value types, so the resulting copy shares nothing with its source.
        /// Passing an object that is not a LayoutRecord makes the cast throw InvalidCastException.
        /// </summary>
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            LayoutRecord objSource = (LayoutRecord) obj;
            this.KindCode = (short) objSource.KindCode;
            this.OffsetX = (long) objSource.OffsetX;
            this.SizeX = (long) objSource.SizeX;
            this.Columns = (int) objSource.Columns;
            this.Rows = (int) objSource.Rows;
            this.Level = (short) objSource.Level;
            return;
        }
        /// <summary>
        /// initRetains and inCopyCode are ignored. The method always zeroes the fields and returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
    }
}
