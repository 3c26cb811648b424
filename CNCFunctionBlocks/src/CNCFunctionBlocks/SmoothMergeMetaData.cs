/*
 * Describes the SMC_SmoothMerge block to the configuration side and builds its filter from
 * configured values. GetParameters lists the maximum degree, the minimum curvature radius, eleven
 * per-axis maximum differences and a feature flag, each defaulting to a fresh generated block's
 * value. Create looks each value up by name and passes it positionally to FBSmoothMerge.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class SmoothMergeMetaData : IFBMetaData
    {
        #region IFBMetaData Members

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> pvs = cfg.GetParams();
            // The arguments are positional, so their order must match the constructor: degree,
            // curvature radius, feature flag, then the axis limits X, Y, Z, A, B, C, P, Q, U, V,
            // W. The long integers are narrowed to short and int; within the declared ranges 0..5
            // and 0..31 the narrowing keeps the value, for example 5 stays 5.
            return new FBSmoothMerge(iQueueCapacity,
                (short)PHlp.Integer(pvs, "usiMaxDegree"), 
                PHlp.LReal(pvs, "dMinimumCurvatureRadius"), 
                (int)PHlp.Integer(pvs, "wFeatureFlag"),
                PHlp.LReal(pvs, "dMaxDifferenceX"), 
                PHlp.LReal(pvs, "dMaxDifferenceY"), 
                PHlp.LReal(pvs, "dMaxDifferenceZ"),
                PHlp.LReal(pvs, "dMaxDifferenceA"), 
                PHlp.LReal(pvs, "dMaxDifferenceB"), 
                PHlp.LReal(pvs, "dMaxDifferenceC"),
                PHlp.LReal(pvs, "dMaxDifferenceP"), 
                PHlp.LReal(pvs, "dMaxDifferenceQ"), 
                PHlp.LReal(pvs, "dMaxDifferenceU"),
                PHlp.LReal(pvs, "dMaxDifferenceV"), 
                PHlp.LReal(pvs, "dMaxDifferenceW"));
        }
        public string GetDescription()
        {
            return Strings.FB_SmoothMerge_Desc;
        }
        public string GetName()
        {
            return "SMC_SmoothMerge";
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothmerge d =
                new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothmerge(new __GlobalContext());
            // The degree is limited to 0..5, and every real parameter allows 0 up to
            // Double.MaxValue.
            ParamTypeInteger pi = new ParamTypeInteger(0, 5);
            ParamTypeLReal pd = new ParamTypeLReal(0.0, Double.MaxValue);
            // Axes P, Q, U, V and W take their defaults from the generated block's da1 to da5
            // maximum-difference fields, in that order.
            List<IFBParam> rt = new System.Collections.Generic.List<IFBParam>(new IFBParam[] {
                new FBParam("usiMaxDegree", Strings.FB_SmoothMerge_MaxDegree, new ParamValueInteger(pi, d.usimaxdegree)),
                new FBParam("dMinimumCurvatureRadius", Strings.FB_SmoothMerge_MinCurvRad, new ParamValueLReal(pd, d.dminimumcurvatureradius)),
                new FBParam("dMaxDifferenceX", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.dx)),
                new FBParam("dMaxDifferenceY", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.dy)),
                new FBParam("dMaxDifferenceZ", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.dz)),
                new FBParam("dMaxDifferenceA", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da)),
                new FBParam("dMaxDifferenceB", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.db)),
                new FBParam("dMaxDifferenceC", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.dc)),
                new FBParam("dMaxDifferenceP", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da1)),
                new FBParam("dMaxDifferenceQ", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da2)),
                new FBParam("dMaxDifferenceU", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da3)),
                new FBParam("dMaxDifferenceV", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da4)),
                new FBParam("dMaxDifferenceW", Strings.FB_SmoothMerge_MaxDiff, new ParamValueLReal(pd, d.pimaxdifference.da5))
            });
            // The feature flag is appended last, with its own range 0..31 and a description string
            // shared with another block. Create looks values up by name, so the flag's position in
            // this list does not affect it.
            ParamTypeInteger pbs = new ParamTypeInteger(0, 31);
            rt.Add(new FBParam("wFeatureFlag", Strings.FB_SmoothBSpline_wFeatureFlag, new ParamValueInteger(pbs, d.wfeatureflag)));
            return rt;
        }
        #endregion
    }
}
