/*
 * Takes the effective color from a named online variable instead of from the Color field. Settings
 * arrive by key through SetValueGeneric, and the owning element arrives through SetValueGeneric or
 * SetOwningElement. On each Commit, EnsureVariable registers the variable once a name is present
 * and resumes it. If the variable then reports good, its value is read as a double and converted
 * to a DWORD color. This Commit does not call the base Commit, so ValidColors does not gate the
 * result here.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class ColorVariableElement : ColorElementBase, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
    {
        /// <summary>
        /// Stays at its reset value until EnsureVariable registers it; after that it is kept and
        /// never registered again.
        /// </summary>
        public IVisuOnlineVariable Variable = null;
        public double VariableValue = 0.0f;
        public string VariableName = "";
        /// <summary>
        /// Passed to RegisterVariable; it should be set before the first Commit that has a name.
        /// </summary>
        public IVisualElementIEC OwningElement = null;
        public ColorVariableElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            Variable = null;
            VariableValue = 0.0f;
            VariableName = "";
            OwningElement = null;
        }
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ColorVariableElement __pIECInstance = new ColorVariableElement(GlobalContext);
            __pIECInstance.__MOVE(this, GlobalContext);
            return __pIECInstance;
        }
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ColorVariableElement __src = (ColorVariableElement)obj;
            Color = __src.Color;
            ValidColors = __src.ValidColors;
            UseColorForHeader = __src.UseColorForHeader;
            EffectiveColor = __src.EffectiveColor;
            Variable = __src.Variable;
            VariableValue = __src.VariableValue;
            VariableName = __src.VariableName;
            OwningElement = __src.OwningElement;
        }
        /// <summary>
        /// The key is matched after lowercasing it, so "DwColor" and "dwcolor" are treated the
        /// same. The value "dwcolor" stores the value as the variable name. Unknown keys are
        /// ignored without any message.
        /// </summary>
        public void SetValueGeneric(string key, object value)
        {
            try
            {
                String __key = (key).ToLowerInvariant();
                if (__key.Equals("dwcolor"))
                {
                    this.VariableName = (string)value;
                }
                else if (__key.Equals("_owningelement"))
                {
                    this.OwningElement = (IVisualElementIEC)value;
                }
                else if (__key.Equals("dwcolor"))
                {
                    this.Color = Convert.ToInt64(value);
                }
                else if (__key.Equals("wvalidcolors"))
                {
                    this.ValidColors = Convert.ToInt32(value);
                }
                else if (__key.Equals("usecolorforheader"))
                {
                    this.UseColorForHeader = (bool)value;
                }
            }
            catch (Exception e)
            {
                // A failed cast or conversion leaves the target field unchanged. A null key fails
                // in ToLowerInvariant and is reported here too, instead of being thrown to the
                // caller.
                Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Rebuilds base and derived defaults through the overridden __init, which clears the
        /// variable handle, so the next Commit registers it again.
        /// </summary>
        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
        /// <summary>
        /// Order matters: EnsureVariable must run first so that a newly named variable exists
        /// before the check below.
        /// </summary>
        public override void Commit(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            this.EnsureVariable(GlobalContext);
            if ((this.Variable != __Gf.Visuelembase.Constants2.NullObject && this.HasVariableName(GlobalContext)))
            {
                // If the variable is not good, both VariableValue and EffectiveColor keep their
                // previous values.
                if (this.Variable.IsGood(GlobalContext))
                {
                    this.VariableValue = this.Variable.GetValueAsDouble(GlobalContext);
                    // The double is converted with LREAL_TO_DWORD and stored as a long, which is
                    // the type the base class uses.
                    this.EffectiveColor = __ConversionFunctions.LREAL_TO_DWORD((double)this.VariableValue);
                }
            }
        }
        /// <summary>
        /// A name counts as present whenever it is not the empty string.
        /// </summary>
        public override bool HasVariableName(IGlobalContext GlobalContext)
        {
            bool __vs = false;
            __vs = true;
            if (this.VariableName.Equals(""))
            {
                __vs = false;
            }
            return __vs;
        }
        public virtual void EnsureVariable(IGlobalContext GlobalContext)
        {
            var __Gf = (__GlobalContext) GlobalContext;
            // Registers only while Variable still equals the context's NullObject and a name is
            // set. A name changed after registration therefore does not re-register.
            if ((this.Variable == __Gf.Visuelembase.Constants2.NullObject && this.HasVariableName(GlobalContext) == true))
            {
                this.Variable = __Gf.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.OwningElement, this.VariableName, GlobalContext);
                this.Variable.Resume(GlobalContext);
            }
        }
        public override bool SetOwningElement(IVisualElementIEC element, IGlobalContext GlobalContext)
        {
            bool __vs = false;
            this.OwningElement = element;
            return __vs;
        }
    }
}
