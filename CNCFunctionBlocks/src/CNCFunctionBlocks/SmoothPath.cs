/*
 * Registers and implements the SMC_SmoothPath filter, the block with the most inputs here. The
 * metadata offers real values, enumerations and boolean switches. Booleans are shown as two-entry
 * FALSE/TRUE enumerations so they travel through PHlp.Enum as shorts. Create reads all nine values
 * by name, and the FBSmoothPath constructor turns the flag shorts back into bools. DoRun copies
 * every stored value into the generated block before each step and stops stepping it once it is
 * done or has failed.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class SmoothPathMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_SmoothPath";
        }
        public string GetDescription()
        {
            return Strings.FB_SmoothPath_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // A fresh generated block supplies each parameter's default, so the defaults follow
            // its initial field values.
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothpath d = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothpath(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            // One range, 0 to Double.MaxValue, is shared by all four real parameters.
            ParamTypeLReal pd = new ParamTypeLReal(0.0, Double.MaxValue);

            List<IFBParam> rt = new System.Collections.Generic.List<IFBParam>();
            rt.Add(new FBParam("dEdgeDistance", Strings.FB_SmoothPath_dedgedistance, new ParamValueLReal(pd, d.dedgedistance)));
            rt.Add(new FBParam("dAngleTol", Strings.FB_dangletol, new ParamValueLReal(pd, d.dangletol)));
            // DoRun passes the chosen entry value, 0 to 4, unchanged to the generated block's
            // emode field, so these numbers are exactly what it receives.
            ParamTypeEnum pe = new ParamTypeEnum(
                new List<IEnumEntry>(new IEnumEntry[] {
                    new EnumEntry("SP_SPLINE3", 0, Strings.FB_SmoothPath_SP_SPLINE3), 
                    new EnumEntry("SP_SPLINE5", 1, Strings.FB_SmoothPath_SP_SPLINE5), 
                    new EnumEntry("SP_SPLINE3_CV", 2, Strings.FB_SmoothPath_SP_SPLINE3_CV), 
                    new EnumEntry("SP_SPLINE5_CV", 3, Strings.FB_SmoothPath_SP_SPLINE5_CV),
                    new EnumEntry("SP_SPLINE5_MIN_CURVATURE", 4, Strings.FB_SmoothPath_SP_SPLINE5_MIN_CURVATURE)
                }));
            rt.Add(new FBParam("eMode", Strings.FB_SmoothPath_emode, new ParamValueEnum(pe, d.emode)));
            ParamTypeEnum peb = new ParamTypeEnum(
                new List<IEnumEntry>(new IEnumEntry[] {
                    new EnumEntry("FALSE", 0, Strings.FB_SmoothPath_bSymmetricalDistances_FALSE), 
                    new EnumEntry("TRUE", 1, Strings.FB_SmoothPath_bSymmetricalDistances_TRUE) 
                }));
            // A default of true maps to entry 1 and false to entry 0, which the constructor's
            // nonzero test turns back into the same bool.
            rt.Add(new FBParam("bSymmetricalDistances", Strings.FB_SmoothPath_bSymmetricalDistances, new ParamValueEnum(peb, d.bsymmetricaldistances ? (short)1 : (short)0)));
            ParamTypeEnum pebc = new ParamTypeEnum(
                new List<IEnumEntry>(new IEnumEntry[] {
                    new EnumEntry("FALSE", 0, Strings.FB_SmoothPath_bImprovedSymmetricCuts_FALSE), 
                    new EnumEntry("TRUE", 1, Strings.FB_SmoothPath_bImprovedSymmetricCuts_TRUE) 
                }));
            rt.Add(new FBParam("bImprovedSymmetricCuts", Strings.FB_SmoothPath_bImprovedSymmetricCuts, new ParamValueEnum(pebc, d.bimprovedsymmetriccuts ? (short)1 : (short)0)));
            // Add-axes modes 0 to 3 likewise reach eaddaxmode unchanged.
            ParamTypeEnum peaam = new ParamTypeEnum(
                new List<IEnumEntry>(new IEnumEntry[] {
                    new EnumEntry("SPAA_LATE", 0, Strings.FB_SmoothPath_SPAA_LATE), 
                    new EnumEntry("SPAA_BROAD", 1, Strings.FB_SmoothPath_SPAA_BROAD), 
                    new EnumEntry("SPAA_NONE", 2, Strings.FB_SmoothPath_SPAA_NONE), 
                    new EnumEntry("SPAA_EVEN", 3, Strings.FB_SmoothPath_SPAA_EVEN)
                }));
            rt.Add(new FBParam("eAddAxMode", Strings.FB_SmoothPath_eaddaxmode, new ParamValueEnum(peaam, d.eaddaxmode)));
            rt.Add(new FBParam("dMinimumCurvatureRadius", Strings.FB_SmoothPath_dminimumcurvatureradius, new ParamValueLReal(pd, d.dminimumcurvatureradius)));
            ParamTypeEnum peb1 = new ParamTypeEnum(
                new List<IEnumEntry>(new IEnumEntry[] {
                    new EnumEntry("FALSE", 0, Strings.FB_SmoothPath_bCheckCurvature_FALSE), 
                    new EnumEntry("TRUE", 1, Strings.FB_SmoothPath_bCheckCurvature_TRUE) 
                }));
            rt.Add(new FBParam("bCheckCurvature", Strings.FB_SmoothPath_bCheckCurvature, new ParamValueEnum(peb1, d.bcheckcurvature ? (short)1 : (short)0)));
            rt.Add(new FBParam("dRelativeCurvatureTol", Strings.FB_drelativecurvaturetol, new ParamValueLReal(pd, d.drelativecurvaturetol)));
            return rt;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> pvs = cfg.GetParams();
            // Several arguments share the short type, so swapping two enum or flag lookups would
            // still compile but feed values into the wrong inputs; the order must match the
            // constructor.
            return new FBSmoothPath(iQueueCapacity, 
                PHlp.LReal(pvs, "dEdgeDistance"), 
                PHlp.LReal(pvs, "dAngleTol"),
                PHlp.Enum(pvs, "eMode"),
                PHlp.Enum(pvs, "bSymmetricalDistances"),
                PHlp.Enum(pvs, "bImprovedSymmetricCuts"),
                PHlp.Enum(pvs, "eAddAxMode"),
                PHlp.LReal(pvs, "dMinimumCurvatureRadius"),
                PHlp.Enum(pvs, "bCheckCurvature"),
                PHlp.LReal(pvs, "dRelativeCurvatureTol"));
        }
        #endregion
    }
    public class FBSmoothPath : FBConvertedBase, IFBFilter
    {
        private double m_dEdgeDistance;
        private double m_dAngleTol;
        private short m_eMode;
        private bool m_bSymmetricalDistances;
        private bool m_bImprovedSymmetricCuts;
        private short m_eAddAxMode;
        private double m_dMinimumCurvatureRadius;
        private bool m_bCheckCurvature;
        private double m_dRelativeCurvatureTol;
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothpath m_fb;

        public FBSmoothPath(int iQueueCapacity, 
            double dEdgeDistance, 
            double dAngleTol,
            short eMode,
            short bSymmetricalDistances,
            short bImprovedSymmetricCuts,
            short eAddAxMode,
            double dMinimumCurvatureRadius,
            short bCheckCurvature,
            double dRelativeCurvatureTol
            ) : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothpath(m_gc);
            m_dEdgeDistance = dEdgeDistance;
            m_dAngleTol = dAngleTol;
            m_eMode = eMode;
            // Any nonzero short counts as true, so for example a stored 2 switches the option on
            // just as 1 does.
            m_bSymmetricalDistances = bSymmetricalDistances != 0;
            m_bImprovedSymmetricCuts = bImprovedSymmetricCuts != 0;
            m_eAddAxMode = eAddAxMode;
            m_dMinimumCurvatureRadius = dMinimumCurvatureRadius;
            m_bCheckCurvature = bCheckCurvature != 0;
            m_dRelativeCurvatureTol = dRelativeCurvatureTol;
            // Execution flag and output storage stay fixed after construction; the base-class
            // buffer and its length become the generated block's output queue.
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        #region IFBFilter Members
        public IOutQueue GetOutQueue()
        {
            // A new wrapper is returned on each call, built on this block's global context.
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }
        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }
        public override void DoRun()
        {
            // The producer's queue is linked again on every call, even once stepping has stopped.
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                // All nine inputs are rewritten before each step, so every step starts from the
                // values given at construction.
                m_fb.dedgedistance = m_dEdgeDistance;
                m_fb.dangletol = m_dAngleTol;
                m_fb.emode = m_eMode;
                m_fb.bsymmetricaldistances = m_bSymmetricalDistances;
                m_fb.bimprovedsymmetriccuts = m_bImprovedSymmetricCuts;
                m_fb.eaddaxmode = m_eAddAxMode;
                m_fb.dminimumcurvatureradius = m_dMinimumCurvatureRadius;
                m_fb.bcheckcurvature = m_bCheckCurvature;
                m_fb.drelativecurvaturetol = m_dRelativeCurvatureTol;
                m_fb.__main(m_gc);
            }
            // Once berror is set the block is not stepped again, so this throws on every later
            // call with the error id, the block name and the next pending input's source line, or
            // -1.
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_SmoothPath", GetNextInputSourceLine());
            }
        }
        #endregion
    }
}
