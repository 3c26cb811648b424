/*
 * Holds two 64-bit mask values and folds them into a checksum by rotation and addition. The
 * context constructor runs Prepare and __init to set the fixed initial masks. The parameterless
 * constructor leaves both at 0, which is enough for __getDeepCopy because __MOVE then copies both
 * values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
    using __ArrayCopy = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
    using __Rotate = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Windows.Forms;
    
    public class ColorMasks 
    {
        public long ColorMaskHigh;
        public long ColorMaskLow;
        
        public ColorMasks(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            Prepare(false, false, GlobalContext);
        }
        /// <summary>
        /// Used by __getDeepCopy. An instance made this way has both masks at 0 until __MOVE or
        /// __init runs.
        /// </summary>
        public ColorMasks()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            ColorMaskHigh	 = 4278190080L;
            ColorMaskLow	 = 4294901760L;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext Global = (__GlobalContext) GlobalContext;
            ColorMasks result = new ColorMasks();
            result.__MOVE(this, GlobalContext);
            return result;
        }
            
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            ColorMasks source = (ColorMasks) obj;
            ColorMaskHigh = source.ColorMaskHigh;
            ColorMaskLow = source.ColorMaskLow;
        } 
        /// <summary>
        /// Combines both masks with 32-bit rotations, so the result stays within 32 bits. The order
        /// matters: swapping the two masks changes the checksum.
        /// </summary>
        public virtual long __checksum() 
        {
            // Each mask is rotated right by 2 and added to the running sum. The sum is rotated
            // right by 3 after each addition, and the high mask is folded in first.
            long result = 0;
            result += __Rotate.ror(ColorMaskHigh, 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror(ColorMaskLow, 2, 32);
            result = __Rotate.ror(result, 3, 32);
            return result;
        }
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
        {
            // The flags are ignored, and the result is always false.
            __init(GlobalContext);
    		bool result = default(bool);

            return result;
            
        } 
    }
}
