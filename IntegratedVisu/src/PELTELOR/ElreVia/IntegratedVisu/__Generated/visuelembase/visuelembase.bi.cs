/*
 * Reads an indexed range of online variables named VariableName[StartIndex] through
 * VariableName[EndIndex], and serves them as float values and a combined checksum. Configuration
 * arrives as key/value pairs through SetValueGeneric. ComputeChecksum and GetValue each call
 * EnsureVariablesRegistered first, which creates one registered variable per index. When RFactor
 * is above 1 and a variable turns bad, ComputeChecksum latches IsFaulted and
 * ReleaseUnusedVariables keeps only every RFactor-th slot. GetValue then fills the empty slots
 * from the nearest good neighbour.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class OnlineValueSource : ElementBase, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
        #region Auto initialize
        /// <summary>
        /// During construction, __init runs twice: the base constructor's virtual Reset call
        /// already reaches this type's override, and then this constructor calls Reset again.
        /// </summary>
        public OnlineValueSource(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) :
            base(GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Calls the base __init first, so DataType and the index range are zeroed along with this
        /// type's fields.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Variables = null;
            this.IsFaulted = false;
            this.VariableName = "";
            this.Owner = null;
            RFactor = 0;
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            OnlineValueSource new_structure = new OnlineValueSource(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Only the array reference is copied, so the copy and its source share the same slots
            // and registered variables; a release through either one empties slots the other sees.
            OnlineValueSource other = (OnlineValueSource)obj;
            DataType = other.DataType;
            StartIndex = other.StartIndex;
            EndIndex = other.EndIndex;
            // Array
            Variables = other.Variables;
            IsFaulted = other.IsFaulted;
            VariableName = other.VariableName;
            Owner = other.Owner;
            RFactor = (float)(other.RFactor);
        }

        /// <summary>
        /// Keys match case-insensitively, and unknown keys are ignored. A failed cast or
        /// conversion, or a null key, is caught and printed to the console, leaving the field
        /// unchanged. Example: ("IStartIndex", "3") lowercases to istartindex and stores 3.
        /// </summary>
        public void SetValueGeneric(string key, object value)
        {
            try
            {
                string tmp = key.ToLowerInvariant();
                if (tmp.Equals("pvar"))
                {
                    VariableName = (string)value;
                }
                else if (tmp.Equals("_owningelement"))
                {
                    Owner = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)value;
                }
                else if (tmp.Equals("_rfactor"))
                {
                    RFactor = System.Convert.ToSingle(value);
                }
                else if (tmp.Equals("dwvartype"))
                {
                    DataType = System.Convert.ToInt64(value);
                }
                else if (tmp.Equals("istartindex"))
                {
                    StartIndex = System.Convert.ToInt16(value);
                }
                else if (tmp.Equals("iendindex"))
                {
                    EndIndex = System.Convert.ToInt16(value);
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        public override bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        /// <summary>
        /// One slot per index from StartIndex to EndIndex, at position index - StartIndex; it keeps
        /// its __init value until EnsureVariablesRegistered builds it.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable[] Variables;
        /// <summary>
        /// Once set by ComputeChecksum, it stays true until __init runs again, and while it is true
        /// no further fault checks are made.
        /// </summary>
        public bool IsFaulted;
        public string VariableName;
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Owner;

        public override void OnRefresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable GetVariable(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable ret = null;
            // No range check is made: with StartIndex 10, index 12 reads slot 2, while an index
            // outside StartIndex..EndIndex throws IndexOutOfRangeException.
            ret = Variables[index - StartIndex];
            return ret;
        }

        public virtual void EnsureVariablesRegistered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            short i = 0;
            __IecString str = new __IecString();
            // Registers only once: when a name is set and the array is still absent; an empty name
            // check in IsTextEmpty can also skip it.
            if ((VariableName != globals.Visuelembase.Constants2.NullObject) & (Variables == globals.Visuelembase.Constants2.NullObject)) {
                if (!globals.Stringutils.IsTextEmpty(__IecString.__toCharArray(VariableName), GlobalContext)) {
                    // Holds EndIndex - StartIndex + 1 slots; for example, StartIndex 0 and
                    // EndIndex 3 give 4 slots. If EndIndex is one below StartIndex the array is
                    // empty; any lower EndIndex gives a negative size, which throws
                    // OverflowException.
                    Variables = new PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable[(EndIndex - StartIndex) + 1];
                    //FOR 
                    i = StartIndex;
                    for (;;) {
                        if (i > EndIndex) {
                            break;
                        }
                        //IF 
                        if (Variables[i - StartIndex] == globals.Visuelembase.Constants2.NullObject) {
                            // Builds the name VariableName[i], for example pv[2] for VariableName
                            // pv and i 2.
                            str.__MOVE(__IecString.__CONCAT(VariableName, "["));
                            str.__MOVE(__IecString.__CONCAT(str, __ConversionFunctions.INT_TO_STRING(i)));
                            str.__MOVE(__IecString.__CONCAT(str, "]"));
                            // Each new variable is resumed right after registration, before the
                            // next index is handled.
                            Variables[i - StartIndex] = globals.Visuelembase.EventHub.OnlineManager.RegisterVariable(Owner, str.GetString(), GlobalContext);
                            Variables[i - StartIndex].Resume(GlobalContext);
                        }
                        //END_IF 
                        i = (short)(i + 1);
                    }
                    //END_FOR 
                }
            }
        }

        public override long ComputeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            long ret = 0;
            short i = 0;
            // Registration runs first, so the loop below works on the array as soon as a name and
            // range are configured.
            EnsureVariablesRegistered(GlobalContext);
            //FOR 
            i = StartIndex;
            for (;;) {
                if (i > EndIndex) {
                    break;
                }
                //IF 
                if (Variables != globals.Visuelembase.Constants2.NullObject && Variables[i - StartIndex] != globals.Visuelembase.Constants2.NullObject) {
                    //IF 
                    if ((!IsFaulted && !Variables[i - StartIndex].IsGood(GlobalContext)) & (RFactor > 1)) {
                        IsFaulted = true;
                        ReleaseUnusedVariables(GlobalContext);
                        break;
                    }
                    //END_IF 
                    ret = globals.Visuelembase.VisuFctAddChecksum(ret, Variables[i - StartIndex].GetChecksum(GlobalContext), GlobalContext) & 4294967295;
                }
                //END_IF 
                i = (short)(i + 1);
            }
            //END_FOR 
            return ret;
        }

        /// <summary>
        /// A slot holding a variable that is not good yields 0 with no neighbour search; only an
        /// empty slot, as left by ReleaseUnusedVariables, triggers the search.
        /// </summary>
        public override float GetValue(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            float ret = 0;
            short i = 0;
            PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable online_var = null;
            EnsureVariablesRegistered(GlobalContext);
            if (!(Variables == globals.Visuelembase.Constants2.NullObject)) {
                online_var = GetVariable(index, GlobalContext);
                if ((online_var != globals.Visuelembase.Constants2.NullObject) && online_var.IsGood(GlobalContext)) {
                    ret = (float)((float)online_var.GetValueAsDouble(GlobalContext));
                }
                else {
                    if (online_var == globals.Visuelembase.Constants2.NullObject) {
                        i = 1;
                        // Searches outward from index, lower neighbour first, for i from 1 to
                        // (EndIndex - StartIndex) / 2. Example: with StartIndex 0, EndIndex 5 and
                        // slots 0, 2 and 5 kept, index 3 tries 2 and returns its value, while
                        // index 4 tries 3 (empty) and then 5. If nothing good is in reach, the
                        // result stays 0.
                        for (;;) {
                            if (i > ((EndIndex - StartIndex) / 2)) {
                                break;
                            }
                            if (!((index - i) < StartIndex)) {
                                online_var = GetVariableIfGood((short)(index - i), GlobalContext);
                                if (!(online_var == globals.Visuelembase.Constants2.NullObject)) {
                                    ret = (float)((float)online_var.GetValueAsDouble(GlobalContext));
                                    return ret;
                                }
                            }
                            if (!((index + i) > EndIndex)) {
                                online_var = GetVariableIfGood((short)(index + i), GlobalContext);
                                if (!(online_var == globals.Visuelembase.Constants2.NullObject)) {
                                    ret = (float)((float)online_var.GetValueAsDouble(GlobalContext));
                                    return ret;
                                }
                            }
                            i = (short)(i + 1);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// idx_r advances from StartIndex in steps of RFactor; a slot is kept when the truncated
        /// idx_r equals its index and is released otherwise. Example: StartIndex 0, EndIndex 5 and
        /// RFactor 2.5 give idx_r values 0, 2.5 and 5.0, so slots 0, 2 and 5 are kept and 1, 3 and
        /// 4 are released. Every released slot must hold a variable, since Release is called on it
        /// directly.
        /// </summary>
        public virtual void ReleaseUnusedVariables(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            short i = 0;
            float idx_r = 0;
            idx_r = StartIndex;
            //FOR 
            i = StartIndex;
            for (;;) {
                if (i > EndIndex) {
                    break;
                }
                //IF 
                if ((int)idx_r == i) {
                    idx_r = (float)((float)(idx_r + RFactor));
                }
                else {
                    Variables[i - StartIndex].Release(GlobalContext);
                    Variables[i - StartIndex] = null;
                }
                //END_IF 
                i = (short)(i + 1);
            }
            //END_FOR 
        }

        /// <summary>
        /// Returns the slot's variable only if it reports IsGood: a bad variable becomes null, and
        /// an empty slot is returned as it is.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable GetVariableIfGood(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable ret = null;
            ret = Variables[index - StartIndex];
            if ((ret != globals.Visuelembase.Constants2.NullObject) && !ret.IsGood(GlobalContext)) {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Stride used by ReleaseUnusedVariables, set through the _rfactor key; a value of 1 or
        /// less keeps ComputeChecksum from ever latching a fault.
        /// </summary>
        public float RFactor;
    }
}
