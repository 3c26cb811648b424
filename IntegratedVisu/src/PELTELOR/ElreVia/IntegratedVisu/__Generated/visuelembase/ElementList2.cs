/*
 * Keeps ten list entries, ten dialog holders, position settings, a timestamp, a shared Source
 * owner and a Tracker list whose payloads GetMaxValue scans. Construction runs Reset, and Reset
 * runs __init, so every instance starts from the same defaults. __getDeepCopy builds such a fresh
 * instance and lets __MOVE copy this one into it. SetPosition and GetPosition only store and read
 * Position. ClearState always returns false, and Release does nothing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System;
    using System.Linq;
    using System.Text;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    
    
    public class ElementList2
    {
        
        public visuelembase.ListEntry[] Entries;
        
        public int Revision;
        
        public visuelembase.DialogHolder[] Cells;
        
        /// <summary>
        /// No check against Limit or Threshold is made anywhere here, so SetPosition stores any
        /// short value, negative ones included.
        /// </summary>
        public short Position;
        
        public short Limit;
        
        public short Threshold;
        
        public long Timestamp;
        
        public visuelembase.ElementOwner Source;
        
        public visuelembase.ElementList Tracker;
        
        public ElementList2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // Entries and Cells always start with 10 freshly created elements, matching Limit and
            // Threshold of 10.
            this.Entries = ((visuelembase.ListEntry[])(__ArrayCopy.__CREATE_7(new int[] {
                            10}, GlobalContext)));
            int _i;
            for (_i = 0; (_i < 10); _i = (_i + 1))
            {
                this.Entries[_i] = new visuelembase.ListEntry(GlobalContext);
            }
            // Revision starts at 1, while the other numeric fields start at 0.
            this.Revision = 1;
            this.Cells = ((visuelembase.DialogHolder[])(__ArrayCopy.__CREATE_8(new int[] {
                            10}, GlobalContext)));
            for (_i = 0; (_i < 10); _i = (_i + 1))
            {
                this.Cells[_i] = new visuelembase.DialogHolder(GlobalContext);
            }
            this.Position = 0;
            this.Limit = 10;
            this.Threshold = 10;
            this.Timestamp = 0;
            // Source starts null, and only __MOVE ever sets it, by copying the other instance's
            // reference.
            this.Source = null;
            this.Tracker = new visuelembase.ElementList(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __GC = ((__GlobalContext)(GlobalContext));
            // The new instance already has its own ten-element arrays and Tracker from __init, and
            // __MOVE then fills or replaces them.
            visuelembase.ElementList2 tmp = new visuelembase.ElementList2(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.ElementList2 __tmpo = ((visuelembase.ElementList2)(obj));
            // Array contents are moved into the existing arrays; Source stays shared by reference
            // while Tracker is deep-copied.
            __ArrayCopy.__MOVE(__tmpo.Entries, Entries, GlobalContext);
            this.Revision = __tmpo.Revision;
            __ArrayCopy.__MOVE(__tmpo.Cells, Cells, GlobalContext);
            this.Position = __tmpo.Position;
            this.Limit = __tmpo.Limit;
            this.Threshold = __tmpo.Threshold;
            this.Timestamp = __tmpo.Timestamp;
            this.Source = __tmpo.Source;
            // The deep copy replaces the Tracker that __init created, and a null Tracker on the
            // source would throw here.
            this.Tracker = ((visuelembase.ElementList)(__tmpo.Tracker.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Reset ignores both flags and rebuilds every field through __init, which drops the
        /// current arrays, Source and Tracker.
        /// </summary>
        public virtual void Reset(bool reinit, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }
        
        public virtual bool SetPosition(short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // SetPosition always returns false, whatever value it stores.
            bool result = false;
            this.Position = position;
            return result;
        }
        
        public virtual short GetPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short position = 0;
            position = this.Position;
            result = position;
            return result;
        }
        
        public virtual bool ClearState(bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns the largest Payload value among the tracked entries, masked to 16 bits; an empty
        /// tracker gives 0.
        /// </summary>
        public virtual int GetMaxValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            int i = 0;
            result = 0;
            i = 0;
            // The count is read again on every pass, and a count of 0 makes the bound -1, so the
            // loop body never runs. For example, modes 5, 70000 and 300 give 5, then 70000 & 65535
            // = 4464, then Max(4464, 300) = 4464.
            while ((i 
                        <= (this.Tracker.GetCount(GlobalContext) - 1)))
            {
                // The mask is applied after each comparison, so a payload over 65535 is kept only
                // as its low 16 bits, and such a reduced value may be lower than one seen before.
                result = (System.Math.Max(result, this.Tracker.GetAt(i, GlobalContext).Payload.Mode) & 65535);
                i = (i + 1);
            }
            return result;
        }
    }
}
