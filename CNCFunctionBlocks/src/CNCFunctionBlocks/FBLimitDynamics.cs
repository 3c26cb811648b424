/*
 * Exposes SMC_LimitDynamics as a buffered filter that limits velocity and
 * acceleration/deceleration on a chosen set of axes. The metadata class describes five parameters,
 * taking their defaults from a fresh block: an axis bit set, two non-negative limits and two
 * FALSE/TRUE flags. Create reads all five by name and passes them to FBLimitDynamics, which turns
 * the flags into bools. Before each step, DoRun copies all five values into the block. It keeps
 * stepping until the block is done or fails, and throws an FBExceptionI carrying the next input
 * source line on failure.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class LimitDynamicsMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_LimitDynamics";
        }
        public string GetDescription()
        {
            return Strings.FB_LimitDynamics_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // Created only to supply the default values of the block's inputs.
            Smc_limitdynamics smFb = new Smc_limitdynamics(new __GlobalContext());

            // The eleven names, X through W, label the entries of the wAxis bit set.
            ParamTypeBitSet ptBS = new ParamTypeBitSet(new string[]{
                "X axis", "Y axis", "Z axis", "A axis", "B axis",
                "C axis", "P axis", "Q axis", "U axis", "V axis", "W axis"
            });
            List<IFBParam> lstIFp = new List<IFBParam>() {
            new FBParam("wAxis", 
                Strings.FB_LimitDynamics_waxis, 
                new ParamValueBitSet(ptBS, smFb.waxis)),
            };

            // Both dMaxVel and dMaxAccDec share the range from zero up to the largest double.
            ParamTypeLReal ptLr = new ParamTypeLReal(0, Double.MaxValue);
            lstIFp.Add(new FBParam("dMaxVel",
                Strings.FB_LimitDynamics_dmaxvel,
                new ParamValueLReal(ptLr, smFb.dmaxvel)));
            lstIFp.Add(new FBParam("dMaxAccDec",
                Strings.FB_LimitDynamics_dmaxaccdec,
                new ParamValueLReal(ptLr, smFb.dmaxaccdec)));

            // One FALSE/TRUE enum serves both flags; the values 0 and 1 stand for false and true.
            ParamTypeEnum ptEm = new ParamTypeEnum(new List<IEnumEntry>() {
                new EnumEntry("FALSE", 0, Strings.FB_LimitDynamics_IncludePath_FALSE),
                new EnumEntry("TRUE", 1, Strings.FB_LimitDynamics_IncludePath_TRUE)
            });
            lstIFp.Add(new FBParam("bIncludePathSettings",
                Strings.FB_LimitDynamics_bIncludePathSettings,
                new ParamValueEnum(ptEm, smFb.bincludepathsettings ? (short)1 : (short)0)));
            lstIFp.Add(new FBParam("bStrictlyHoldAccDecABC",
                Strings.FB_LimitDynamics_bStrictlyHoldAccDecABC,
                new ParamValueEnum(ptEm, smFb.bstrictlyholdaccdecabc ? (short)1 : (short)0)));
            return lstIFp;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> lstParams = cfg.GetParams();
            // The bit set arrives as an int and the two flags as shorts; the names must match
            // those given in GetParameters.
            return new FBLimitDynamics(iQueueCapacity, PHlp.BitSet(lstParams, "wAxis"),
                PHlp.LReal(lstParams, "dMaxVel"), PHlp.LReal(lstParams, "dMaxAccDec"),
                PHlp.Enum(lstParams, "bIncludePathSettings"),
                PHlp.Enum(lstParams, "bStrictlyHoldAccDecABC"));
        }
    }
    public class FBLimitDynamics : FBConvertedBase, IFBFilter
    {
        int m_wAxis;
        double m_dMaxVel;
        double m_dMaxAccDec;
        bool m_bIncludePathSettings;
        bool m_bStrictlyHoldAccDecABC;
        Smc_limitdynamics m_fb;

        /// <summary>
        /// Any nonzero flag becomes true. The limits and the axis set are only stored here and
        /// reach the block in DoRun.
        /// </summary>
        public FBLimitDynamics(int iQueueCapacity, int wAxis, double dMaxVel, double dMaxAccDec, short sIncludePathSettings, short sStrictlyHoldAccDecABC)
            : base(iQueueCapacity)
        {
            m_fb = new Smc_limitdynamics(m_gc);
            m_wAxis = wAxis;
            m_dMaxVel = dMaxVel;
            m_dMaxAccDec = dMaxAccDec;
            m_bIncludePathSettings = sIncludePathSettings != 0;
            m_bStrictlyHoldAccDecABC = sStrictlyHoldAccDecABC != 0;
            // The block starts executing immediately, and its output is written into the base
            // class buffer with a size limit of the buffer's length.
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            // A block that has failed is treated as done, so DoRun stops stepping it.
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // All five inputs are rewritten before every step, so the block always sees the
                // configured values.
                m_fb.waxis = m_wAxis;
                m_fb.dmaxvel = m_dMaxVel;
                m_fb.dmaxaccdec = m_dMaxAccDec;
                m_fb.bincludepathsettings = m_bIncludePathSettings;
                m_fb.bstrictlyholdaccdecabc = m_bStrictlyHoldAccDecABC;
                m_fb.__main(m_gc);
            }


            if (m_fb.berror)
            {
                // The error id comes from the block, and the line is the next input source line.
                throw new FBExceptionI(m_fb.werrorid, "SMC_LimitDynamics", GetNextInputSourceLine());
            }
        }
    }
}
