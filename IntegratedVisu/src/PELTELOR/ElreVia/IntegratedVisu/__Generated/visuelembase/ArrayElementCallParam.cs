/*
 * Carries the inputs and results of one call about an element of a two-dimensional array, reached
 * through Get_/Set_ accessor methods. The caller-supplied values (CallType, AnalyzeArray,
 * MonitoringEnabled, the index range and the X/Y indices) have getters only. The outcome fields
 * IndexOutOfBounds, StringValue, TypeMismatch and DiChecksum have setters only. ItemType,
 * RealValue and ByValue can be both read and written. Construction runs ResetState, which calls
 * __init to zero every field, and __getDeepCopy builds a fresh instance and fills it with __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class ArrayElementCallParam : IVisuStructTwoDimensionalArrayElementCallParam
    {
        public short CallType;
        public IVisuFbAnalyzeTwoDimensionalArray AnalyzeArray;
        public bool MonitoringEnabled;
        public int IndexFrom;
        public int IndexTo;
        public int IndexX;
        public int IndexY;
        public short ItemType;
        public bool IndexOutOfBounds;
        public string StringValue;
        public float RealValue;
        public object ByValue;
        public bool TypeMismatch;
        public int DiChecksum;

        public ArrayElementCallParam(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            // The cast requires GlobalContext to be a __GlobalContext, and any other
            // IGlobalContext throws InvalidCastException. The same cast is repeated in __init,
            // ResetState and __getDeepCopy.
            __Global = (__GlobalContext)GlobalContext;
            // A new instance therefore starts with zeros, false flags, an empty StringValue and
            // null AnalyzeArray and ByValue.
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            CallType = 0;
            AnalyzeArray = default(IVisuFbAnalyzeTwoDimensionalArray);
            MonitoringEnabled   = false;
            IndexFrom   = 0;
            IndexTo   = 0;
            IndexX   = 0;
            IndexY   = 0;
            ItemType   = 0;
            IndexOutOfBounds   = false;
            StringValue = "";
            RealValue = 0.0f;
            ByValue  = null;
            TypeMismatch   = false;
            DiChecksum    = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The new instance is first reset by its constructor, then every field is overwritten
            // from this one by __MOVE.
            ArrayElementCallParam __VISUELEMBASE_ARRAYELEMENTCALLPARAM__LOCAL__ = new ArrayElementCallParam(GlobalContext);
            __VISUELEMBASE_ARRAYELEMENTCALLPARAM__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_ARRAYELEMENTCALLPARAM__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            // obj must be an ArrayElementCallParam or the cast throws InvalidCastException. A null
            // obj passes the cast but throws NullReferenceException at the first field read.
            ArrayElementCallParam src = (ArrayElementCallParam)obj;
            CallType = src.CallType;
            // AnalyzeArray is an interface reference, so the copy and the source point at the same
            // analyzer object.
            AnalyzeArray = src.AnalyzeArray;
            MonitoringEnabled = src.MonitoringEnabled;
            IndexFrom = src.IndexFrom;
            IndexTo = src.IndexTo;
            IndexX = src.IndexX;
            IndexY = src.IndexY;
            ItemType = src.ItemType;
            IndexOutOfBounds = src.IndexOutOfBounds;
            StringValue = src.StringValue;
            RealValue = (float)src.RealValue;
            // Only the reference held in ByValue is copied, so both instances share whatever
            // object it refers to.
            ByValue = src.ByValue;
            TypeMismatch = src.TypeMismatch;
            DiChecksum = src.DiChecksum;
        }

        public virtual bool ResetState(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            // ResetState returns false after every reset, whatever flags are passed.
            bool ResetState = false;
            return ResetState;
        }

        public short Get_m_icalltype()
        {
            {
                return CallType;
            }
        }

        public IVisuFbAnalyzeTwoDimensionalArray Get_m_pvisufbanalyzetwodimensionalarray()
        {
            {
                return AnalyzeArray;
            }
        }

        public bool Get_m_xenablemonitoring()
        {
            {
                return MonitoringEnabled;
            }
        }

        public int Get_m_diyindexfrom()
        {
            {
                return IndexFrom;
            }
        }

        public int Get_m_diyindexto()
        {
            {
                return IndexTo;
            }
        }

        public int Get_m_diindexx()
        {
            {
                return IndexX;
            }
        }

        public int Get_m_diindexy()
        {
            {
                return IndexY;
            }
        }

        public void Set_m_itype(short m_itype)
        {
            ItemType = m_itype;
        }

        public short Get_m_itype()
        {
            {
                return ItemType;
            }
        }

        public void Set_m_xindexoutofbounds(bool m_xindexoutofbounds)
        {
            IndexOutOfBounds = m_xindexoutofbounds;
        }

        public void Set_m_svalue(string m_svalue)
        {
            StringValue = m_svalue;
        }

        public void Set_m_rvalue(float m_rvalue)
        {
            RealValue = m_rvalue;
        }

        public float Get_m_rvalue()
        {
            {
                return RealValue;
            }
        }

        public void Set_m_pbyvalue(object m_pbyvalue)
        {
            ByValue = m_pbyvalue;
        }

        public object Get_m_pbyvalue()
        {
            {
                return ByValue;
            }
        }

        public void Set_m_xtypemismatch(bool m_xtypemismatch)
        {
            TypeMismatch = m_xtypemismatch;
        }

        public void Set_m_dichecksum(int m_dichecksum)
        {
            DiChecksum = m_dichecksum;
        }
    }
}
