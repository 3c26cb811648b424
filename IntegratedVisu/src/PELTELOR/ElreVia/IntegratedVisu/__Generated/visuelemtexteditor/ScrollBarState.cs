/*
 * Holds scroll bar bookkeeping as public fields that callers read and write directly: an
 * initialized flag, a count, an offset, a ratio, a last index and a size, plus two character
 * arrays. Construction runs Reset, which reruns __init. __init resets the flag and every numeric
 * field but leaves Name and Description as they were. __MOVE copies field by field and shares the
 * arrays. __getDeepCopy builds a fresh instance, moves this one into it, then clones the arrays so
 * the copy owns its own.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    
    public class ScrollBarState
    {
        /// <summary>
        /// Set by Initialize on its first qualifying pass and cleared by __init, so after a Reset,
        /// Initialize can set it again.
        /// </summary>
        public bool IsInitialized;

        public char[] Name;

        public char[] Description;

        public int Count;

        public long Offset;

        public float Ratio;

        /// <summary>
        /// 0 after __init; ResetLastIndex sets -1 instead, so a reset state and a cleared index can
        /// be told apart.
        /// </summary>
        public short LastIndex;
        
        /// <summary>
        /// Reset to 4 by __init, while Count, Offset, Ratio and LastIndex go to 0.
        /// </summary>
        public long Size;
        
        /// <summary>
        /// The cast throws InvalidCastException unless the context is a __GlobalContext. Reset then
        /// gives the new instance its __init values, and Name and Description stay null.
        /// </summary>
        public ScrollBarState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, ((IGlobalContext)(GlobalContext)));
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.IsInitialized = false;
            this.Count = ((int)(0));
            this.Offset = ((long)(0));
            this.Ratio = ((float)(0));
            this.LastIndex = ((short)(0));
            this.Size = ((long)(4));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // The new instance already holds __init values, but __MOVE overwrites every field, so
            // none of them survive into the copy.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollBarState __deepcopyinstance1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollBarState(((IGlobalContext)(GlobalContext)));
            __deepcopyinstance1.__MOVE(this, ((IGlobalContext)(GlobalContext)));
            // __MOVE left Name and Description shared with this instance. Cloning them here keeps
            // in-place edits to the copy's arrays from reaching the source. A null array stays
            // null.
            if ((this.Name != null)) __deepcopyinstance1.Name = ((char[])(this.Name.Clone()));
            if ((this.Description != null)) __deepcopyinstance1.Description = ((char[])(this.Description.Clone()));
            return __deepcopyinstance1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if obj is not a ScrollBarState, and a null obj
            // throws on the first field read. The arrays are assigned by reference, so both
            // instances see later in-place edits.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollBarState __original = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollBarState)(obj));
            this.IsInitialized = __original.IsInitialized;
            this.Name = ((char[])(__original.Name));
            this.Description = ((char[])(__original.Description));
            this.Count = __original.Count;
            this.Offset = __original.Offset;
            this.Ratio = ((float)(__original.Ratio));
            this.LastIndex = __original.LastIndex;
            this.Size = __original.Size;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // initRetains and inCopyCode do not change the outcome: every call reruns __init and
            // reports false.
            this.__init(((IGlobalContext)(GlobalContext)));
            return false;
        }
        
        public virtual bool Release(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // OnReleased is a virtual hook that a derived class can override. Here it does
            // nothing, and the result stays false.
            this.OnReleased(((IGlobalContext)(GlobalContext)));
            return result;
        }
        
        public virtual long ComputeOffset(long position, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper offsetRef, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        public virtual void OnReleased(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual void ResetLastIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.LastIndex = ((short)(-1));
        }
        
        public virtual bool GetIsInitialized(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.IsInitialized;
            return result;
        }
        
        public virtual void SetCount(int count, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper offsetRef, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper resultRef, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long unsignedCount = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(count);
        }
        
        public virtual void ClearIndices(long start, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2 element, long total, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The body runs only while Count is 0 and the flag is clear. After the first such
            // call, further calls change nothing until __init clears the flag again.
            if (((0 == this.Count) 
                        & (!this.IsInitialized)))
            {
                if ((0 < this.Count))
                {
                    this.Ratio = ((float)(((float)(total) / ((float)(this.Count)))));
                }
                this.IsInitialized = true;
            }
        }
        
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        }
    }
