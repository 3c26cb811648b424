/*
 * Wraps function blocks from the generated sm3cnc namespace as queue filters, with one metadata
 * class and one filter class per block. Each metadata class gives the block name, a localized
 * description and a parameter list whose defaults come from a temporary block instance, and its
 * Create reads the configured values by the same keys and builds the filter. Each filter owns one
 * block instance bound to the base class's global context m_gc, and the block writes into the
 * base's m_buffer. DoRun connects SourceQueue as input, copies the stored parameters into the
 * block, steps it once through __main unless it has finished or failed, and then throws
 * FBExceptionI if the block reports an error. GetOutQueue exposes the block's output queue, and
 * Done reports finished-or-failed.
 */
using System;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    //###########################################
    //###########################################
    // SMC_ScaleQueue3D
    public class ScaleQueue3DMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_ScaleQueue3D";
        }

        public string GetDescription()
        {
            return Strings.FB_ScaleQueue3D_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            // A throwaway instance with its own global context is created only so that its field
            // values can serve as the defaults shown in the parameter list.
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_scalequeue3d fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_scalequeue3d(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>();
            // The lower bound is Double.Epsilon, the smallest positive double, so the declared
            // range excludes zero and negative scale factors.
            ParamTypeLReal dScaleFactor = new ParamTypeLReal(Double.Epsilon, Double.MaxValue);
            // The key "dScaleFactor" must match the key that Create reads; renaming one without
            // the other breaks the lookup.
            lst.Add(new FBParam("dScaleFactor", Strings.FB_ScaleQueue3D_dscalefactor, new ParamValueLReal(dScaleFactor, fb.dscalefactor)));
            return lst;
        }
        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            // Values are looked up by the keys that GetParameters publishes and passed straight
            // into the filter constructor.
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            return new FBScaleQueue3D(iQueueCapacity,
                                      PHlp.LReal(pl, "dScaleFactor"));
        }
    }

    public class FBScaleQueue3D : FBConvertedBase, IFBFilter
    {
        /// <summary>
        /// Stored here and copied into the block before every __main step rather than once at
        /// construction.
        /// </summary>
        private double m_dScaleFactor;
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_scalequeue3d m_fb;

        public FBScaleQueue3D(int iQueueCapacity, double dScaleFactor)
            : base(iQueueCapacity)
        {
            // The block is bound to m_gc, the same context later passed to __main and to
            // OutQueueI, so all three work on one context.
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_scalequeue3d(m_gc);
            m_dScaleFactor = dScaleFactor;
            // bexecute is set once and never cleared, so the block is active from the first DoRun;
            // bappend is forced to false.
            m_fb.bexecute = true;
            m_fb.bappend = false;
            // The block's output storage is the base class's m_buffer with its length as the size,
            // so output lives in memory owned by this filter.
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        #region FBInterfacesI Members
        /// <summary>
        /// Each call builds a new OutQueueI wrapper around the block's current poqdataout.
        /// </summary>
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        /// <summary>
        /// An error counts as finished, so a caller that polls Done stops driving a failed block as
        /// well as a completed one.
        /// </summary>
        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        /// <summary>
        /// The input queue is reassigned on every call, so the current SourceQueue is always the
        /// one the block reads. The error check sits outside the guard, so once berror is set every
        /// later call throws again even though __main is skipped.
        /// </summary>
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                m_fb.dscalefactor = m_dScaleFactor;
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                // The exception carries the block's werrorid, the block name and the value of
                // GetNextInputSourceLine, so the error can be tied back to the input.
                throw new FBExceptionI(m_fb.werrorid, "SMC_ScaleQueue3D", GetNextInputSourceLine());
            }
        }
        #endregion
    }

    //###########################################
    //###########################################
    // SMC_TranslateQueue3D
    public class TranslateQueue3DMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_TranslateQueue3D";
        }

        public string GetDescription()
        {
            return Strings.FB_TranslateQueue3D_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            // As with the other metadata classes, this instance only supplies the default offsets
            // read from its vec fields.
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_translatequeue3d fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_translatequeue3d(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>();
            // One range object spanning the full double range is shared by all three offsets, so
            // negative translations are allowed.
            ParamTypeLReal pdx = new ParamTypeLReal(Double.MinValue, Double.MaxValue);
            lst.Add(new FBParam("dX", Strings.FB_TranslateQueue3D_dx,new ParamValueLReal(pdx, fb.vec.dx)));
            lst.Add(new FBParam("dY", Strings.FB_TranslateQueue3D_dy, new ParamValueLReal(pdx, fb.vec.dy)));
            lst.Add(new FBParam("dZ", Strings.FB_TranslateQueue3D_dz, new ParamValueLReal(pdx, fb.vec.dz)));
           
            return lst;
        }
 
        #endregion  
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams(); ;
            // The three configured offsets are bundled into a Vec3 before being handed to the
            // filter.
            return new FBTranslateQueue3D(iQueueCapacity,
                                      new Vec3(PHlp.LReal(pl, "dX"),
                                               PHlp.LReal(pl, "dY"),
                                               PHlp.LReal(pl, "dZ")));
        }
    }

    public class FBTranslateQueue3D : FBConvertedBase, IFBFilter
    {
        /// <summary>
        /// The vector's components are read on each DoRun step, not copied once in the constructor.
        /// </summary>
        private IVector3 m_v;
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_translatequeue3d m_fb;

        public FBTranslateQueue3D(int iQueueCapacity, IVector3 v)
            : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_translatequeue3d(m_gc);
            m_v = v;
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        /// <summary>
        /// Same sequence as the scale filter: bind the input, push parameters and step unless
        /// finished or failed, then throw on error.
        /// </summary>
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // The offset is copied component by component into the block's vec before each
                // step.
                m_fb.vec.dx = m_v.X;
                m_fb.vec.dy = m_v.Y;
                m_fb.vec.dz = m_v.Z;
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_TranslateQueue3D", GetNextInputSourceLine());
            }
        }
        #endregion
    }
    //###########################################
    //###########################################
    // SMC_ObjectSplitter
    public class ObjectSplitterMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_ObjectSplitter";
        }

        public string GetDescription()
        {
            return Strings.FB_ObjectSplitter_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_objectsplitter fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_objectsplitter(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>();
            // FIX maps to 0 and LENGTH to 1; these numbers are what Create passes on as the Int16
            // mode.
            ParamTypeEnum emode = new ParamTypeEnum(new System.Collections.Generic.List<IEnumEntry>()
                {
                    new EnumEntry("FIX", 0, Strings.FB_ObjectSplitter_FIX),
                    new EnumEntry("LENGTH", 1, Strings.FB_ObjectSplitter_LENGTH)
                });
            lst.Add(new FBParam("eMode", Strings.FB_ObjectSplitter_emode,new ParamValueEnum(emode, fb.emode)));  
            // Unlike the scale factor, zero is inside the declared range here.
            ParamTypeLReal dSplittingParameter = new ParamTypeLReal(0, Double.MaxValue);
            lst.Add(new FBParam("dSplittingParameter", Strings.FB_ObjectSplitter_dsplittingparameter, new ParamValueLReal(dSplittingParameter, fb.dsplittingparameter)));
            return lst;
        }
        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            // The enum value from "eMode" and the real from "dSplittingParameter" are passed in
            // that order, matching the constructor's emode and dSplittingRadius arguments.
            return new FBObjectSplitter(iQueueCapacity,
                                        PHlp.Enum(pl, "eMode"),
                                        PHlp.LReal(pl, "dSplittingParameter"));
        }
    }

    public class FBObjectSplitter : FBConvertedBase, IFBFilter
    {
        private double m_dSplittingParameter;
        private Int16 m_emode;  
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_objectsplitter m_fb;

        /// <summary>
        /// The argument dSplittingRadius is stored as m_dSplittingParameter and written to the
        /// block's dsplittingparameter.
        /// </summary>
        public FBObjectSplitter(int iQueueCapacity, Int16 emode, double dSplittingRadius)
            : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_objectsplitter(m_gc);
            m_dSplittingParameter = dSplittingRadius;
            m_emode = emode;
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            // This condition is the negation of Done(), written out on the block's flags.
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.dsplittingparameter = m_dSplittingParameter;
                m_fb.emode = m_emode;
                m_fb.__main(m_gc);
            }           
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_ObjectSplitter", GetNextInputSourceLine());
            }
        }
        #endregion
    }
    
    //###########################################
    //###########################################
    // SMC_SmoothBSpline
    public class SmoothBSplineMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_SmoothBSpline";
        }

        public string GetDescription()
        {
            return Strings.FB_SmoothBSpline_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothbspline fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothbspline(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>();
            // Uniform, Chordlength and Centripetal map to 0, 1 and 2, and that number is what the
            // block receives in emode.
            ParamTypeEnum emode = new ParamTypeEnum(new System.Collections.Generic.List<IEnumEntry>()
                {
                    new EnumEntry("Uniform", 0,Strings.FB_SmoothBSpline_Mode_Uniform),
                    new EnumEntry("Chordlength", 1,Strings.FB_SmoothBSpline_Mode_Chordlength),
                    new EnumEntry("Centripetal", 2,Strings.FB_SmoothBSpline_Mode_Centripetal)
                });
            lst.Add(new FBParam("eMode", Strings.FB_SmoothBSpline_Mode, new ParamValueEnum(emode, fb.emode)));
            // The feature flag is limited to 0 through 31, so every accepted value fits in five
            // bits.
            ParamTypeInteger pwFeatureFlag = new ParamTypeInteger(0, 31);
            lst.Add(new FBParam("wFeatureFlag", Strings.FB_SmoothBSpline_wFeatureFlag, new ParamValueInteger(pwFeatureFlag, fb.wfeatureflag)));
            return lst;
        }
        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            // The integer read for "wFeatureFlag" is cast to UInt16; any value in the declared 0
            // to 31 range survives the cast unchanged.
            return new FBSmoothBSpline(iQueueCapacity,
                                       PHlp.Enum(pl, "eMode"),
                                       (UInt16)PHlp.Integer(pl, "wFeatureFlag"));
        }
    }

    public class FBSmoothBSpline : FBConvertedBase, IFBFilter
    {
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothbspline m_fb;         
        private Int16 m_eMode;
        private UInt16 m_wFeatureFlag;

        public FBSmoothBSpline(int iQueueCapacity, Int16 eMode, UInt16 wFeatureFlag)
            : base(iQueueCapacity)
        {          
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothbspline(m_gc);
            // bappend is not assigned here, unlike the scale, translate and splitter filters, so
            // the block keeps whatever value it was constructed with.
            m_fb.bexecute = true;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;

            m_eMode = eMode;
            m_wFeatureFlag = wFeatureFlag;
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        /// <summary>
        /// The mode and feature flag are both pushed into the block before every step.
        /// </summary>
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.emode = m_eMode;
                m_fb.wfeatureflag = m_wFeatureFlag;                          
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_SmoothBSpline", GetNextInputSourceLine());
            }
        }
        #endregion
    }  

    //###########################################
    //###########################################
    // SMC_RecomputeABCSlopes

    public class RecomputeABCSlopesMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_RecomputeABCSlopes";
        }

        public string GetDescription()
        {
            return Strings.FB_RecomputeABCSlopes_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {            
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());            
            ParamTypeLReal pAngleTol = new ParamTypeLReal(0, Double.MaxValue);
            // The list starts with dAngleTol from the initializer, and the two mode enums are
            // appended after it, which fixes the order in which the parameters are listed.
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>()
            {
                new FBParam("dAngleTol", Strings.FB_dangletol,new ParamValueLReal(pAngleTol, fb.dangletol))                
            };

          
            // In modeNoStop, DONT_CHANGE has the number 1.
            ParamTypeEnum pmodeNoStopp = new ParamTypeEnum(new System.Collections.Generic.List<IEnumEntry>()
                {
                    new EnumEntry("SET_SMOOTH_CARDINAL", 0, Strings.FB_RecomputeABCSlopes_modeNoStop_SET_SMOOTH_CARDINAL),
                    new EnumEntry("DONT_CHANGE", 1, Strings.FB_RecomputeABCSlopes_modeNoStop_DONT_CHANGE)                    
                });
            lst.Add(new FBParam("modeNoStop", Strings.FB_RecomputeABCSlopes_modeNoStop, new ParamValueEnum(pmodeNoStopp, fb.modenostop)));

            // In modeAtStop, DONT_CHANGE has the number 2, so the numeric mode values are not
            // interchangeable between the two parameters even where the names match.
            ParamTypeEnum pmodeAtStopp = new ParamTypeEnum(new System.Collections.Generic.List<IEnumEntry>()
                {
                    new EnumEntry("SET_ZERO", 0, Strings.FB_RecomputeABCSlopes_modeAtStop_SET_ZERO),
                    new EnumEntry("SET_LINEAR", 1, Strings.FB_RecomputeABCSlopes_modeAtStop_SET_LINEAR),
                    new EnumEntry("DONT_CHANGE", 2, Strings.FB_RecomputeABCSlopes_modeAtStop_DONT_CHANGE),                    
                });
            lst.Add(new FBParam("modeAtStop", Strings.FB_RecomputeABCSlopes_modeAtStop, new ParamValueEnum(pmodeAtStopp, fb.modeatstop)));            
          
            return lst;
        }
        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            // dAngleTol, modeNoStop and modeAtStop are read by the keys published in GetParameters
            // and passed in the constructor's argument order.
            return new FBRecomputeABCSlopes(iQueueCapacity,
                                            PHlp.LReal(pl, "dAngleTol"),
                                            PHlp.Enum(pl, "modeNoStop"),
                                            PHlp.Enum(pl, "modeAtStop"));
        }
    }

    public class FBRecomputeABCSlopes : FBConvertedBase, IFBFilter
    {
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes m_fb;        
        private double m_dAngleTol;
        private Int16 m_modeNoStop;
        private Int16 m_modeAtStop;

        public FBRecomputeABCSlopes(int iQueueCapacity, double dAngleTol, Int16 modeNoStop, Int16 modeAtStop)
            : base(iQueueCapacity)
        {          
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes(m_gc);
            m_fb.bexecute = true;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
            
            m_dAngleTol = dAngleTol;
            m_modeNoStop = modeNoStop;
            m_modeAtStop = modeAtStop;
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        /// <summary>
        /// All three parameters are written into the block before each step, so the block never
        /// runs with its own defaults once the filter exists.
        /// </summary>
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.dangletol = m_dAngleTol;
                m_fb.modenostop = m_modeNoStop;
                m_fb.modeatstop = m_modeAtStop;
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_RecomputeABCSlopes", GetNextInputSourceLine());
            }
        }
        #endregion
    }  

    //###########################################
    //###########################################
    // SMC_ReduceVelEndAtCorner
    public class ReduceVelEndAtCornerMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_ReduceVelEndAtCorner";
        }

        public string GetDescription()
        {
            return Strings.FB_ReduceVelEndAtCorner_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            // A single range from 0 to Double.MaxValue is reused for all three parameters, the
            // velocity difference included.
            ParamTypeLReal pAngleTol = new ParamTypeLReal(0, Double.MaxValue);
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>()
            {
                new FBParam("dAngleTol", Strings.FB_dangletol,new ParamValueLReal(pAngleTol, fb.dangletol)),
                new FBParam("dMinAngleToAct", Strings.FB_dMinAngleToAct, new ParamValueLReal(pAngleTol, fb.dminangletoact)),
                new FBParam("dMaxVelDifferenceABC", Strings.FB_dMaxVelDifferenceABC, new ParamValueLReal(pAngleTol, fb.dMaxVelDifferenceABC)),               
            };
            return lst;
        }

        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            // The three reals are passed in the same order as the constructor's dAngleTol,
            // dMinAngleToAct and dMaxVelDifferenceABC arguments.
            return new FBReduceVelEndAtCorner(iQueueCapacity,
                                            PHlp.LReal(pl, "dAngleTol"),
                                            PHlp.LReal(pl, "dMinAngleToAct"),
                                            PHlp.LReal(pl, "dMaxVelDifferenceABC"));
        }
    }

    public class FBReduceVelEndAtCorner : FBConvertedBase, IFBFilter
    {
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner m_fb;         
        private double m_dAngleTol;
        private double m_dMinAngleToAct;
        private double m_dMaxVelDifferenceABC;
        

        public FBReduceVelEndAtCorner(int iQueueCapacity, double dAngleTol, double dMinAngleToAct,double dMaxVelDifferenceABC)
            : base(iQueueCapacity)
        {           
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner(m_gc);
            m_fb.bexecute = true;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
            m_dAngleTol = dAngleTol;
            m_dMinAngleToAct = dMinAngleToAct;
            m_dMaxVelDifferenceABC = dMaxVelDifferenceABC;
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.dangletol = m_dAngleTol;
                m_fb.dminangletoact = m_dMinAngleToAct;
                // The block field keeps its mixed-case name dMaxVelDifferenceABC, unlike the
                // lower-case fields next to it.
                m_fb.dMaxVelDifferenceABC = m_dMaxVelDifferenceABC;

                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_ReduceVelEndAtCorner", GetNextInputSourceLine());
            }
        }
        #endregion
    }


    //###########################################
    //###########################################
    // SMC_ToolRadiusCorr
    public class ToolRadiusCorrMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_ToolRadiusCorr";
        }

        public string GetDescription()
        {
            return Strings.FB_ToolRadiusCorr_Desc;
        }

        public System.Collections.Generic.IEnumerable<IFBParam> GetParameters()
        {
            // The returned list stays empty, so this block offers no configurable parameters.
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_toolradiuscorr fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_toolradiuscorr(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            System.Collections.Generic.List<IFBParam> lst = new System.Collections.Generic.List<IFBParam>();
            return lst;
        }

        #endregion

        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            System.Collections.Generic.IEnumerable<IFBParamAss> pl = cfg.GetParams();
            // Only the queue capacity is needed to build this filter.
            return new FBToolRadiusCorr(iQueueCapacity);
        }
    }

    public class FBToolRadiusCorr : FBConvertedBase, IFBFilter
    {
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_toolradiuscorr m_fb;       

        public FBToolRadiusCorr(int iQueueCapacity)
            : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_toolradiuscorr(m_gc);
            m_fb.bexecute = true;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;          
        }

        #region FBInterfacesI Members
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        /// <summary>
        /// With no parameters to push, a step only binds the input queue, runs __main unless
        /// finished or failed, and then checks for an error.
        /// </summary>
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_ToolRadiusCorr", GetNextInputSourceLine());
            }
        }
        #endregion
    }
}
