/*
 * Binds an alarm element's five flags to controller variables named in VariableName1 to
 * VariableName5. The first check or clear calls EnsureVariables. It decides which names are
 * present, registers each of them with the online manager under OwningElement and resumes it. It
 * also registers the alarm storage variable if Commands.IsRunning holds at that moment. Checks
 * read a value as text, pass it through ToUpperCase and compare it with "TRUE"; clears write 0.0.
 * __init drops every binding and clears Initialized, so the next call registers again. Copies
 * share the same variable objects.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// Alarm element whose flags are controller variables looked up by name on the first check or
    /// clear.
    /// </summary>
    public class AlarmVariableElement : AlarmElementBase
    {
        public IVisuOnlineVariable Variable1 = null;
        public IVisuOnlineVariable Variable2 = null;
        public IVisuOnlineVariable Variable3 = null;
        public IVisuOnlineVariable Variable4 = null;
        public IVisuOnlineVariable Variable5 = null;
        public IVisuOnlineVariable AlarmStorageVariable = null;
        /// <summary>
        /// OwningElement is passed as the owner to every RegisterVariable call. Registration
        /// happens only once, so it has to be assigned before the first check or clear.
        /// </summary>
        public IVisualElementIEC OwningElement = null;
        public bool HasVariable1 = false;
        public bool HasVariable2 = false;
        public bool HasVariable3 = false;
        public bool HasVariable4 = false;
        public bool HasVariable5 = false;
        /// <summary>
        /// Initialized guards EnsureVariables. Once it is true, the names and OwningElement are
        /// never read again until __init clears it.
        /// </summary>
        public bool Initialized = false;
        /// <summary>
        /// The names are read only at the first EnsureVariables call. An empty name, or one equal
        /// to Constants2.NullObject, means the slot has no variable.
        /// </summary>
        public string VariableName1 = "";
        public string VariableName2 = "";
        public string VariableName3 = "";
        public string VariableName4 = "";
        public string VariableName5 = "";
        public AlarmVariableElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            // Reset runs __init, which first resets the base fields and then clears all bindings,
            // so a new element starts unregistered with Initialized false.
            Reset(false, false, GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base fields are reset before this class's fields, so base state is never left
            // stale after a Reset.
            base.__init(GlobalContext);
            Variable1 = null;
            Variable2 = null;
            Variable3 = null;
            Variable4 = null;
            Variable5 = null;
            AlarmStorageVariable = null;
            OwningElement = null;
            HasVariable1 = false;
            HasVariable2 = false;
            HasVariable3 = false;
            HasVariable4 = false;
            HasVariable5 = false;
            Initialized = false;
            VariableName1 = "";
            VariableName2 = "";
            VariableName3 = "";
            VariableName4 = "";
            VariableName5 = "";
        }
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            AlarmVariableElement __pIECInstance = new AlarmVariableElement(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AlarmVariableElement __src = (AlarmVariableElement)obj;
            // The base fields and all bindings are copied by reference, not registered again.
            // Initialized is copied too, so a copy of an initialized element never runs
            // registration itself and reads the same online variables as the source.
            ClientData = __src.ClientData;
            IntOutput = __src.IntOutput;
            ShortOutput = __src.ShortOutput;
            IntValue = __src.IntValue;
            ShortValue = __src.ShortValue;
            BoolValue = __src.BoolValue;
            Binding = __src.Binding;
            Variable1 = __src.Variable1;
            Variable2 = __src.Variable2;
            Variable3 = __src.Variable3;
            Variable4 = __src.Variable4;
            Variable5 = __src.Variable5;
            AlarmStorageVariable = __src.AlarmStorageVariable;
            OwningElement = __src.OwningElement;
            HasVariable1 = __src.HasVariable1;
            HasVariable2 = __src.HasVariable2;
            HasVariable3 = __src.HasVariable3;
            HasVariable4 = __src.HasVariable4;
            HasVariable5 = __src.HasVariable5;
            Initialized = __src.Initialized;
            VariableName1 = __src.VariableName1;
            VariableName2 = __src.VariableName2;
            VariableName3 = __src.VariableName3;
            VariableName4 = __src.VariableName4;
            VariableName5 = __src.VariableName5;
        }
        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // Always returns false; initRetains and inCopyCode have no effect here.
            return false;
        }
        public override bool IsVariable5True(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            // False is the default whenever the slot has no name or its variable is not good.
            bool __vs = false;
            // A fresh __IecString buffer is used on each call, so no text carries over between
            // checks.
            __IecString __text = new __IecString();
            this.EnsureVariables(GlobalContext);
            // Short-circuit matters: Variable5 is set only when its name was given, so IsGood must
            // not run when HasVariable5 is false.
            if (this.HasVariable5 && this.Variable5.IsGood(GlobalContext))
            {
                __text.__MOVE(this.Variable5.GetValueAsString(GlobalContext));
                // The text is passed through ToUpperCase before the exact "TRUE" comparison, so it is the
                // result of ToUpperCase that has to match.
                __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                // Only text exactly equal to "TRUE" gives true. Any other result leaves __vs
                // false.
                __vs = __text.Equals((object)"TRUE");
            }
            return __vs;
        }
        public override bool IsVariable2True(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __IecString __text = new __IecString();
            this.EnsureVariables(GlobalContext);
            // The same pattern as IsVariable5True, applied to slot 2: the HasVariable2 test keeps
            // the null Variable2 from being used when no name was given.
            if (this.HasVariable2 && this.Variable2.IsGood(GlobalContext))
            {
                __text.__MOVE(this.Variable2.GetValueAsString(GlobalContext));
                __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                __vs = __text.Equals((object)"TRUE");
            }
            return __vs;
        }
        public override bool IsVariable3True(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __IecString __text = new __IecString();
            this.EnsureVariables(GlobalContext);
            // The same pattern for slot 3.
            if (this.HasVariable3 && this.Variable3.IsGood(GlobalContext))
            {
                __text.__MOVE(this.Variable3.GetValueAsString(GlobalContext));
                __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                __vs = __text.Equals((object)"TRUE");
            }
            return __vs;
        }
        public override bool IsVariable1True(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __IecString __text = new __IecString();
            this.EnsureVariables(GlobalContext);
            // The same pattern for slot 1.
            if (this.HasVariable1 && this.Variable1.IsGood(GlobalContext))
            {
                __text.__MOVE(this.Variable1.GetValueAsString(GlobalContext));
                __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                __vs = __text.Equals((object)"TRUE");
            }
            return __vs;
        }
        public override bool IsVariable4True(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            bool __vs = false;
            __IecString __text = new __IecString();
            this.EnsureVariables(GlobalContext);
            // Also needs the alarm storage variable, which is registered only when Ct.zl is set
            // during EnsureVariables; without it this dereferences a null reference.
            if (this.HasVariable4 && this.Variable4.IsGood(GlobalContext) && this.AlarmStorageVariable.IsGood(GlobalContext))
            {
                // A Variable4 that is not "TRUE" skips the storage read entirely, leaving the
                // result false.
                __text.__MOVE(this.Variable4.GetValueAsString(GlobalContext));
                __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                // Both must read "TRUE": Variable4 first, then the alarm storage flag.
                if (__text.Equals((object)"TRUE"))
                {
                    __text.__MOVE(this.AlarmStorageVariable.GetValueAsString(GlobalContext));
                    __text.__MOVE(__Gf.Visuelembase.ToUpperCase(__text, GlobalContext));
                    __vs = __text.Equals((object)"TRUE");
                }
            }
            return __vs;
        }
        /// <summary>
        /// Runs once: Initialized stays true after this, so names changed later are not picked up
        /// until Reset clears the flag.
        /// </summary>
        public virtual void EnsureVariables(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            if (!(this.Initialized))
            {
                // A name counts only when it is neither the E.yd sentinel nor empty.
                this.HasVariable1 = (this.VariableName1 != __Gf.Visuelembase.Constants2.NullObject && this.VariableName1 != "");
                this.HasVariable2 = (this.VariableName2 != __Gf.Visuelembase.Constants2.NullObject && this.VariableName2 != "");
                this.HasVariable3 = (this.VariableName3 != __Gf.Visuelembase.Constants2.NullObject && this.VariableName3 != "");
                this.HasVariable4 = (this.VariableName4 != __Gf.Visuelembase.Constants2.NullObject && this.VariableName4 != "");
                this.HasVariable5 = (this.VariableName5 != __Gf.Visuelembase.Constants2.NullObject && this.VariableName5 != "");
                // Registration and Resume go together for each present name. Absent names leave
                // their VariableN null, which is why every later use tests HasVariableN first.
                if (this.HasVariable1)
                {
                    this.Variable1 = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName1, GlobalContext);
                    this.Variable1.Resume(GlobalContext);
                }
                if (this.HasVariable2)
                {
                    this.Variable2 = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName2, GlobalContext);
                    this.Variable2.Resume(GlobalContext);
                }
                if (this.HasVariable3)
                {
                    this.Variable3 = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName3, GlobalContext);
                    this.Variable3.Resume(GlobalContext);
                }
                if (this.HasVariable4)
                {
                    this.Variable4 = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName4, GlobalContext);
                    this.Variable4.Resume(GlobalContext);
                }
                if (this.HasVariable5)
                {
                    this.Variable5 = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName5, GlobalContext);
                    this.Variable5.Resume(GlobalContext);
                }
                // The alarm storage variable is registered only when Ct.zl holds at the first
                // call; the choice is never made again.
                if (__Gf.Visuelembase.Commands.IsRunning)
                {
                    // The storage flag is looked up by this fixed path in the controller, not by
                    // any of the configured names.
                    this.AlarmStorageVariable = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, "__Alm__GVL.g_instWrapper.g_Inst.m_bExistsAlarmStorage", GlobalContext);
                    this.AlarmStorageVariable.Resume(GlobalContext);
                }
                // Set even when names were absent or the storage variable was not registered.
                // Later changes to the names or to IsRunning have no effect until __init runs.
                this.Initialized = true;
            }
        }
        public override bool ClearVariable3(IGlobalContext GlobalContext)
        {
            // Unlike ClearVariable1 and ClearVariable2, this clear returns a bool.
            bool __vs = false;
            this.EnsureVariables(GlobalContext);
            if (this.HasVariable3 && this.Variable3.IsGood(GlobalContext))
            {
                // Clearing writes 0.0; the result is always false whether or not the write took
                // place.
                this.Variable3.WriteValueAsDouble((double)((double)0.0f), GlobalContext);
            }
            return __vs;
        }
        public override void ClearVariable1(IGlobalContext GlobalContext)
        {
            // Calling a clear before any check still triggers the one-time registration.
            this.EnsureVariables(GlobalContext);
            if (this.HasVariable1 && this.Variable1.IsGood(GlobalContext))
            {
                // Nothing is written when slot 1 has no name or the variable is not good; the call
                // then does nothing and reports nothing.
                this.Variable1.WriteValueAsDouble((double)((double)0.0f), GlobalContext);
            }
        }
        public override void ClearVariable2(IGlobalContext GlobalContext)
        {
            this.EnsureVariables(GlobalContext);
            if (this.HasVariable2 && this.Variable2.IsGood(GlobalContext))
            {
                // The same guarded zero write for slot 2.
                this.Variable2.WriteValueAsDouble((double)((double)0.0f), GlobalContext);
            }
        }
        /// <summary>
        /// The empty body means this class keeps no pending changes. The Clear methods write
        /// directly through WriteValueAsDouble.
        /// </summary>
        public override void Commit(IGlobalContext GlobalContext)
        {
        }
    }
}
