/*
 * Links a toggle input to an online variable. Attach binds the variable named by VariableName
 * through the context's online manager and writes back the opposite of its current text value.
 * SetDisplayed stores a flag that CanHandle returns, so handling is gated on the last displayed
 * state. Construction and Reset both run __init, which calls base.__init and then clears the
 * variable link, state and name. SetValuesGeneric and ExecuteGeneric2 give untyped access: the
 * first fills VariableName and Sticky from a hashtable keyed by numeric ids, the second dispatches
 * lowercased mouse event names to the base handlers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using System;
    using System.Diagnostics;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class ToggleInputVariable : ToggleInput, IVariableResetter, IComplexInputGenericAccess2, IComplexInputGenericAccess, IGenericAccess
    {
        /// <summary>
        /// BindVariable registers a new variable only when this field equals the context's
        /// NullObject constant. ResetVariables clears it to null.
        /// </summary>
        public IVisuOnlineVariable OnlineVariable;
        /// <summary>
        /// Written only by SetDisplayed and returned by CanHandle, so this input reports it can
        /// handle an element only while the last SetDisplayed call passed true.
        /// </summary>
        public bool ToggleState;
        public string VariableName;
        public ToggleInputVariable(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // Reset runs __init, so a freshly built object starts with no bound variable,
            // ToggleState false and a cleared name.
            this.Reset(false, false, GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.OnlineVariable = null;
            this.ToggleState = (bool) false;
            this.VariableName = (string) "";
            return;
        }
        public override System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            ToggleInputVariable retValue = new ToggleInputVariable(GlobalContext);
            // The new object's constructor state is overwritten by __MOVE, so the copy ends up
            // with this object's values.
            retValue.__MOVE((ToggleInputVariable) this, GlobalContext);
            return retValue;
        }
        public override void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            ToggleInputVariable objSource = (ToggleInputVariable) obj;
            this.Owner = objSource.Owner;
            this.ClientId = objSource.ClientId;
            this.DefaultText = objSource.DefaultText;
            this.ClientData = objSource.ClientData;
            this.Sticky = objSource.Sticky;
            this.WrittenValue = objSource.WrittenValue;
            // Only the reference is copied, so source and copy hold the same online variable
            // object. Releasing it through one affects the object the other still holds.
            this.OnlineVariable = objSource.OnlineVariable;
            this.ToggleState = (bool) objSource.ToggleState;
            this.VariableName = (string) objSource.VariableName;
            return;
        }

        public void SetValuesGeneric(System.Collections.Hashtable values)
        {
            object objectId = null;
            object val = null;
            try
            {
                // Keys are boxed Int64 values. A table holding the same number boxed as Int32
                // would not match, because boxed integers of different types are not equal.
                objectId = ((System.Int64) 1186196937);
                if (values.ContainsKey(objectId))
                {
                    try
                    {
                        val = values[objectId];
                        // A non-string value makes the cast throw; the inner catch swallows it and
                        // VariableName keeps its previous value. A null value is accepted and sets
                        // VariableName to null.
                        this.VariableName = (System.String) val;
                    }
                    catch (Exception generatedExceptionName)
                    {
                    }
                }
                objectId = ((System.Int64) 2164770859);
                if (values.ContainsKey(objectId))
                {
                    try
                    {
                        val = values[objectId];
                        // Only a Boolean value is taken. Anything else leaves Sticky unchanged
                        // without raising an error.
                        if (val is System.Boolean) this.Sticky = (System.Boolean) val;
                    }
                    catch (Exception generatedExceptionName)
                    {
                    }
                }
            }
            catch (System.Exception eInvalid)
            {
                // Reached only when an exception escapes the inner blocks, for example a null
                // table failing at ContainsKey. The failure is written to the console and not
                // rethrown.
                System.Console.WriteLine("Invalid assignment: id = " + objectId + ", value = " + val);
                System.Console.WriteLine(eInvalid.StackTrace);
            }

            return;
        }
        public bool ExecuteGeneric2(string stMethod, System.Collections.Hashtable htParameters, IGlobalContext GlobalContext)
        {
            try
            {
                // Lowercasing makes the event names case-insensitive. A null name throws here,
                // lands in the catch, and the method returns false.
                stMethod = stMethod.ToLowerInvariant();

                if (stMethod.Equals("onmousedown"))
                {
                    // Parameters are read by lowercase keys. A missing key yields null, which is
                    // passed on to the handler, while a value of the wrong type throws
                    // InvalidCastException and the method returns false.
                    VisuPoint ptMouse = (VisuPoint) htParameters["ptmouse"];
                    IVisualElementIEC iveOwning = (IVisualElementIEC) htParameters["iveowning"];
                    return this.HandleEnter(ptMouse, iveOwning, GlobalContext);
                }

                if (stMethod.Equals("onmouseleave"))
                {
                    IVisualElementIEC iveOwning = (IVisualElementIEC) htParameters["iveowning"];
                    return this.HandleLeave(iveOwning, GlobalContext);
                }

                if (stMethod.Equals("onmouseup"))
                {
                    VisuPoint ptMouse = (VisuPoint) htParameters["ptmouse"];
                    IVisualElementIEC iveOwning = (IVisualElementIEC) htParameters["iveowning"];
                    return this.HandleHover(ptMouse, iveOwning, GlobalContext);
                }

                if (stMethod.Equals("onmouseenter"))
                {
                    IVisualElementIEC iveOwning = (IVisualElementIEC) htParameters["iveowning"];
                    return this.HandleTouch(iveOwning, GlobalContext);
                }

            }
            catch (System.Exception eInvalid)
            {
                System.Console.WriteLine(eInvalid.StackTrace);
            }

            // Also the result for any event name not matched above.
            return false;
        }
        public void ExecuteGeneric(string stMethod, System.Collections.Hashtable htParameters, IGlobalContext GlobalContext)
        {
            // Runs the same dispatch and discards the handler's result.
            this.ExecuteGeneric2(stMethod, htParameters, GlobalContext);
        }
        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            // initRetains and inCopyCode are ignored. Every reset runs __init and reports false.
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
        public override void Finish(IGlobalContext GlobalContext)
        {
            return;
        }
        public virtual void ResetVariables(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // Release is called only when the field differs from the context's NullObject
            // constant. The field is then set to null in either case.
            if (!(this.OnlineVariable == ocGlobalContext.Visuelembase.Constants2.NullObject))
            {
                this.OnlineVariable.Release((IGlobalContext)GlobalContext);
            }

            this.OnlineVariable = null;
            return;
        }
        public override bool Attach(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            bool ogReturn = false;
            __IecString textValue = new __IecString();
            __IecString trueLiteral = new __IecString("true");
            // Runs on every Attach but registers only while the field still equals NullObject, so
            // a bound variable is reused.
            this.BindVariable(GlobalContext);
            if (this.OnlineVariable.IsGood((IGlobalContext)GlobalContext))
            {
                textValue.__MOVE(this.OnlineVariable.GetValueAsString((IGlobalContext)GlobalContext));
                // Toggles the value. Text that CompareIecStrings finds equal to "true" (result 0)
                // gets FalseText written back, and any other text gets TrueText; for example, a
                // variable reading "false" becomes TrueText.
                if (ocGlobalContext.Visuelembase.CompareIecStrings(textValue, trueLiteral, GlobalContext) == (short) 0)
                {
                    textValue.__MOVE(__GlobalContext.FalseText);
                }
                else
                {
                    textValue.__MOVE(__GlobalContext.TrueText);
                }

                this.OnlineVariable.WriteValueAsString(textValue.GetString() , (IGlobalContext)GlobalContext);
            }

            // Nothing is written when IsGood is false. The result is false on both paths.
            return ogReturn;
        }
        public override bool SetDisplayed(bool displayed, IVisualElementIEC owningElement, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            this.ToggleState = (bool) displayed;
            return ogReturn;
        }
        public override bool Release(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            return ogReturn;
        }
        public virtual void BindVariable(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            if (this.OnlineVariable == ocGlobalContext.Visuelembase.Constants2.NullObject)
            {
                // Uses the Owner and VariableName current at bind time. Changing either afterwards
                // has no effect until ResetVariables unbinds the variable and Attach binds it
                // again.
                this.OnlineVariable = ocGlobalContext.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.Owner , this.VariableName , (IGlobalContext)GlobalContext);
                this.OnlineVariable.Resume((IGlobalContext)GlobalContext);
            }

            return;
        }
        public override bool CanHandle(IVisualElementIEC owningElement, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            ogReturn = (bool) this.ToggleState;
            return ogReturn;
        }
    }
}
