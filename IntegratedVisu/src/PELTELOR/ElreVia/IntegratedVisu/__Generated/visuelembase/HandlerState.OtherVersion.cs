/*
 * Keeps a VisuRectangle and four short values, with the init, reset and deep-copy calls of the
 * generated record types. The constructor runs Reset, which runs __init to build a fresh rectangle
 * and set the four values to zero, so every instance starts from that state. __getDeepCopy builds
 * such an instance and then overwrites it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using System;
    public class HandlerState
    {
        public VisuRectangle Handler;
        public short FirstValue;
        public short SecondValue;
        public short ThirdValue;
        public short FourthValue;

        public HandlerState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Handler = new VisuRectangle(GlobalContext);
            FirstValue = (short)(0);
            SecondValue = (short)(0);
            ThirdValue = (short)(0);
            FourthValue = (short)(0);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState(GlobalContext);
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        /// <summary>
        /// The rectangle is deep-copied, so source and target never share it. The source's Handler
        /// must not be null, or the __getDeepCopy call throws NullReferenceException. Casting obj
        /// throws InvalidCastException for any type other than HandlerState.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState asnParameter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState)obj;
            Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)asnParameter.Handler.__getDeepCopy(GlobalContext);
            FirstValue = asnParameter.FirstValue;
            SecondValue = asnParameter.SecondValue;
            ThirdValue = asnParameter.ThirdValue;
            FourthValue = asnParameter.FourthValue;

        }

        /// <summary>
        /// Neither flag is read. Each call replaces Handler with a new rectangle, drops any
        /// reference held before and returns false.
        /// </summary>
        public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool rtrn = false;
            return rtrn;
        }
    }
}
