/*
 * Base alarm element that holds optional online-variable handles for int and short values and
 * outputs, a bool variable, and client data that goes with every write. Each getter or setter
 * first compares its handle with the context's NullObject constant. A missing handle makes a read
 * return 0 or false and makes a write do nothing. Numeric writes pass the value as a float
 * together with ClientData and the constant 12. Numeric reads convert the float result back with
 * REAL_TO_INT or REAL_TO_DINT. The IsVariableNTrue, Clear and GetText members and Commit are
 * virtual defaults that return false or null or do nothing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class AlarmElementBase
    {
        /// <summary>
        /// Set through SetClientData and passed unchanged with every write below.
        /// </summary>
        public ClientData2 ClientData = null;
        public OnlineVariableValue IntOutput = null;
        public OnlineVariableValue ShortOutput = null;
        public OnlineVariableValue IntValue = null;
        public OnlineVariableValue ShortValue = null;
        public BoolVariable BoolValue = null;
        /// <summary>
        /// Kept and copied by __MOVE, but no method shown here reads it.
        /// </summary>
        public OnlineVariableBinding Binding = null;
        public AlarmElementBase(IGlobalContext GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            ClientData = null;
            IntOutput = null;
            ShortOutput = null;
            IntValue = null;
            ShortValue = null;
            BoolValue = null;
            Binding = null;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            AlarmElementBase __pIECInstance = new AlarmElementBase(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        /// <summary>
        /// The references are copied, so the copy and the source share the same variable handles
        /// and client data.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AlarmElementBase __src = (AlarmElementBase)obj;
            ClientData = __src.ClientData;
            IntOutput = __src.IntOutput;
            ShortOutput = __src.ShortOutput;
            IntValue = __src.IntValue;
            ShortValue = __src.ShortValue;
            BoolValue = __src.BoolValue;
            Binding = __src.Binding;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
        /// <summary>
        /// Skipped when HasBoolValue is false. Writes use ApplyValue rather than WriteValue.
        /// </summary>
        public virtual void SetBoolValue(bool value, IGlobalContext GlobalContext)
        {
            if (this.HasBoolValue(GlobalContext))
            {
                this.BoolValue.ApplyValue(value, this.ClientData, (short)((short)(12)), GlobalContext);
            }
        }
        public virtual bool IsVariable5True(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual bool HasShortValue(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            // Presence is judged against the context's NullObject constant, not by a null check of
            // its own.
            __vs = (this.ShortValue != __Gf.Visuelembase.Constants2.NullObject);
            return __vs;
        }
        public virtual bool IsVariable2True(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual void SetIntValue(int value, IGlobalContext GlobalContext)
        {
            if (this.HasIntValue(GlobalContext))
            {
                // The int is widened to float before the write. Example: 7 is written as 7.0f.
                this.IntValue.WriteValue((float)value, this.ClientData, (short)((short)(12)), GlobalContext);
            }
        }
        public virtual bool IsVariable3True(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual bool IsVariable1True(IGlobalContext GlobalContext)
        {
            return false;
        }
        /// <summary>
        /// Checks the handle directly instead of through a Has method, because outputs have no Has
        /// helper here.
        /// </summary>
        public virtual void SetShortOutput(short value, IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            if (this.ShortOutput != __Gf.Visuelembase.Constants2.NullObject)
            {
                this.ShortOutput.WriteValue((float)value, this.ClientData, (short)((short)(12)), GlobalContext);
            }
        }
        public virtual bool IsVariable4True(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual bool ClearVariable3(IGlobalContext GlobalContext)
        {
            return false;
        }
        public virtual void SetIntOutput(int value, IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            if (this.IntOutput != __Gf.Visuelembase.Constants2.NullObject)
            {
                this.IntOutput.WriteValue((float)value, this.ClientData, (short)((short)(12)), GlobalContext);
            }
        }
        public virtual bool HasBoolValue(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __vs = (this.BoolValue != __Gf.Visuelembase.Constants2.NullObject);
            return __vs;
        }
        /// <summary>
        /// Returns 0 when no short variable is bound, so a caller cannot tell a missing variable
        /// from a stored zero.
        /// </summary>
        public virtual short GetShortValue(IGlobalContext GlobalContext)
        {
            short __vs = 0;
            if (this.HasShortValue(GlobalContext))
            {
                // The raw value is cast to float and then converted with REAL_TO_INT.
                __vs = __ConversionFunctions.REAL_TO_INT((float)((float)this.ShortValue.GetValue(GlobalContext)));
            }
            return __vs;
        }
        public virtual void SetShortValue(short value, IGlobalContext GlobalContext)
        {
            if (this.HasShortValue(GlobalContext))
            {
                this.ShortValue.WriteValue((float)value, this.ClientData, (short)((short)(12)), GlobalContext);
            }
        }
        /// <summary>
        /// Always returns false; only the stored client data changes.
        /// </summary>
        public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext)
        {
            bool __result = false;
            this.ClientData = clientData;
            return __result;
        }
        public virtual __IecString GetText(IGlobalContext GlobalContext)
        {
            __IecString __result = null;
            return __result;
        }
        public virtual void ClearVariable1(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Returns 0 when no int variable is bound. Otherwise the float is converted with
        /// REAL_TO_DINT.
        /// </summary>
        public virtual int GetIntValue(IGlobalContext GlobalContext)
        {
            int __vs = 0;
            if (this.HasIntValue(GlobalContext))
            {
                __vs = __ConversionFunctions.REAL_TO_DINT((float)((float)this.IntValue.GetValue(GlobalContext)));
            }
            return __vs;
        }
        public virtual void ClearVariable2(IGlobalContext GlobalContext)
        {
        }
        public virtual void Commit(IGlobalContext GlobalContext)
        {
        }
        public virtual bool HasIntValue(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __vs = (this.IntValue != __Gf.Visuelembase.Constants2.NullObject);
            return __vs;
        }
        /// <summary>
        /// Returns false when no bool variable is bound, the same result as a bound variable that
        /// holds false.
        /// </summary>
        public virtual bool GetBoolValue(IGlobalContext GlobalContext)
        {
            bool __vs = false;
            if (this.HasBoolValue(GlobalContext))
            {
                __vs = this.BoolValue.GetValue(GlobalContext);
            }
            return __vs;
        }
    }
}
