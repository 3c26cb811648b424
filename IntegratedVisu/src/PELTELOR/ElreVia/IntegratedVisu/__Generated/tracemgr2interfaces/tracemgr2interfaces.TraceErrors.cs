/*
 * Defines groups of named Int16 and Int64 constants and a record, StructElementCallError, that
 * carries an error code, a method number, an action number and a character array of extra
 * information. The constant classes have no instance fields, so their values are read through the
 * class names. Building the record with a global context runs Initialize and then __init, which
 * clears its three numeric fields. A copy is made by creating a fresh record and pulling the
 * fields in with __MOVE. The setters store values without checking them against the constant
 * groups.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using BinaryGeneratedInformation = System.Int32;
using TypeForUserRights = System.UInt32;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
    /// <summary>
    /// Holds eleven Int16 values, 0 to 10, the same integer type as
    /// StructElementCallError.iErrorMethod.
    /// </summary>
    public class TraceErrorMethod
    {
        public const System.Int16 None = 0;
        public const System.Int16 Method1 = 1;
        public const System.Int16 Method2 = 2;
        public const System.Int16 Method3 = 3;
        public const System.Int16 Method4 = 4;
        public const System.Int16 Method5 = 5;
        public const System.Int16 Method6 = 6;
        public const System.Int16 Method7 = 7;
        public const System.Int16 Method8 = 8;
        public const System.Int16 Method9 = 9;
        public const System.Int16 Method10 = 10;
        
        public TraceErrorMethod()
        {
        }
    }
    
    /// <summary>
    /// Holds six Int16 values, 0 to 5.
    /// </summary>
    public class TraceState
    {
        public const System.Int16 State0 = 0;
        public const System.Int16 State1 = 1;
        public const System.Int16 State2 = 2;
        public const System.Int16 State3 = 3;
        public const System.Int16 State4 = 4;
        public const System.Int16 State5 = 5;
        
        public TraceState()
        {
        }
    }
    
    /// <summary>
    /// Holds twelve Int16 values, 0 to 11, the same integer type as
    /// StructElementCallError.iErrorAction.
    /// </summary>
    public class TraceErrorAction
    {
        public const System.Int16 None = 0;
        public const System.Int16 Action1 = 1;
        public const System.Int16 Action2 = 2;
        public const System.Int16 Action3 = 3;
        public const System.Int16 Action4 = 4;
        public const System.Int16 Action5 = 5;
        public const System.Int16 Action6 = 6;
        public const System.Int16 Action7 = 7;
        public const System.Int16 Action8 = 8;
        public const System.Int16 Action9 = 9;
        public const System.Int16 Action10 = 10;
        public const System.Int16 Action11 = 11;
        
        public TraceErrorAction()
        {
        }
    }
    
    /// <summary>
    /// Each nonzero value is a single distinct bit (1, 2, 4, 16, 32), so values can be OR-ed
    /// without overlap. For example, Flag1 | Flag4 | Flag32 gives 37, and testing value &amp; Flag4
    /// against 0 picks out one flag.
    /// </summary>
    public class SchedTraceConstants
    {
        public const System.Int64 FlagNone = 0L;
        public const System.Int64 Flag1 = 1L;
        public const System.Int64 Flag2 = 2L;
        public const System.Int64 Flag4 = 4L;
        public const System.Int64 Flag16 = 16L;
        public const System.Int64 Flag32 = 32L;
        
        public SchedTraceConstants()
        {
        }
    }
    
    public class StructElementCallError : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallError
    {
        public System.Int64 udiErrCode;
        public System.Int16 iErrorMethod;
        public System.Int16 iErrorAction;
        /// <summary>
        /// __init does not assign this field, so it stays null after construction until
        /// Set_sadditionalerrorinfo or __MOVE sets it.
        /// </summary>
        public System.Char[] sAdditionalErrorInfo;
        
        public StructElementCallError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for a context that is not a __GlobalContext,
            // while a null context passes it.
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            udiErrCode = 0; //udiErrCode
            iErrorMethod = 0; //iErrorMethod
            iErrorAction = 0; //iErrorAction
        }
        
        /// <summary>
        /// The copy is first initialized through its context constructor and then overwritten field
        /// by field in __MOVE. The numeric fields are copied by value, but the character array is
        /// not duplicated.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        	__GlobalContext f1RealGC = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.StructElementCallError t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.StructElementCallError(GlobalContext);
            t.__MOVE(this, GlobalContext);
            return t;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.StructElementCallError o = (PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.StructElementCallError)obj;
            udiErrCode = o.udiErrCode; //udiErrCode
            iErrorMethod = o.iErrorMethod; //iErrorMethod
            iErrorAction = o.iErrorAction; //iErrorAction
            // Assigns the array reference rather than its elements, so afterwards both records
            // share one buffer. A character changed through one record shows in the other.
            sAdditionalErrorInfo = o.sAdditionalErrorInfo; //sAdditionalErrorInfo
        }
        
        /// <summary>
        /// Resets the numeric fields through __init and returns false on every call.
        /// </summary>
        public virtual System.Boolean Initialize(System.Boolean bRetain, System.Boolean bCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            System.Boolean db = false;
            return db;
        }
        
        public void Set_udierrcode(System.Int64 udierrcode)
        {
            udiErrCode = udierrcode;
        }
        
        public void Set_ierrormethod(System.Int16 ierrormethod)
        {
            iErrorMethod = ierrormethod;
        }
        
        public void Set_ierroraction(System.Int16 ierroraction)
        {
            iErrorAction = ierroraction;
        }
        
        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so later edits the caller makes to
        /// that array show in this record.
        /// </summary>
        public void Set_sadditionalerrorinfo(System.Char[] sadditionalerrorinfo)
        {
            sAdditionalErrorInfo = sadditionalerrorinfo;
        }
    }
}
