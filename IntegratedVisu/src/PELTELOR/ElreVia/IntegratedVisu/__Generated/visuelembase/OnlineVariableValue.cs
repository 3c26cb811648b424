/*
 * Binds a value to an online variable found by name, where Element and VariableName identify it.
 * The first accessor call registers the variable through the online manager and resumes it. Every
 * getter, setter and formatter goes through EnsureVariable first. Apart from GetChecksum, each
 * then acts only while the variable reports IsGood, and otherwise returns the default or does
 * nothing. Values pass through the variable as doubles and are converted to float or long on the
 * way out.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class OnlineVariableValue : ValueBase
    {
        /// <summary>
        /// __init sets this to null, and EnsureVariable fills it on first use. After it has been
        /// filled, later changes to VariableName or Element no longer affect which variable is
        /// used, so set both before the first accessor call.
        /// </summary>
        public IVisuOnlineVariable Variable;
        public string VariableName;
        public IVisualElementIEC Element;

        public OnlineVariableValue(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.Variable = null;

            this.VariableName = "";

            this.Element = null;
        }

        // Deep copy of struct instance
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            OnlineVariableValue tmp = new OnlineVariableValue(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Variable and Element are copied as references, so once the variable is registered a copy
        /// shares it and does not register again.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            OnlineVariableValue f = (OnlineVariableValue)obj;
            this.Forced = f.Forced;
            this.RawValue = f.RawValue;
            this.Variable = f.Variable;
            this.VariableName = f.VariableName;
            this.Element = f.Element;
        }

        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public override long GetChecksum(IGlobalContext GlobalContext)
        {
            long rtval = 0L;
            EnsureVariable(GlobalContext);
            // The mask keeps the low 32 bits of the variable's checksum, so a result of -1 becomes
            // 4294967295. IsGood is not consulted here.
            rtval = this.Variable.GetChecksum((IGlobalContext)GlobalContext) & 0xffffffff;
            return rtval;
        }

        public override void SetRawValue(long value, IGlobalContext GlobalContext)
        {
            EnsureVariable(GlobalContext);
            if (this.Variable.IsGood((IGlobalContext)GlobalContext))
            {
                // The long is converted to double, which holds integers exactly only up to 2^53 in
                // magnitude.
                this.Variable.WriteValueAsDouble((double)value, (IGlobalContext)GlobalContext);
            }
        }

        public override char[] FormatText(char[] format, char[] buffer, short length, IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            char[] rtval = default(char[]);
            EnsureVariable(GlobalContext);
            if (this.Variable.IsGood((IGlobalContext)GlobalContext))
            {
                // The formatted text is returned only for a good variable; otherwise the result
                // stays null.
                rtval = GlobalContextImpl.Visuelembase.Visu_FctPrintfForVisuStringConverted(format, this.Variable, GlobalContext);
            }
            return rtval;
        }

        public override void Commit(IGlobalContext GlobalContext)
        {
        }

        public override bool IsGood(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            EnsureVariable(GlobalContext);
            rtval = this.Variable.IsGood((IGlobalContext)GlobalContext);
            return rtval;
        }

        // Methodes
        public virtual void EnsureVariable(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            // Registration happens only while Variable equals the context's NullObject. The result
            // of RegisterVariable is resumed at once and kept for all later calls.
            if ((object)this.Variable == GlobalContextImpl.Visuelembase.Constants2.NullObject)
            {
                this.Variable = GlobalContextImpl.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.Element, this.VariableName, (IGlobalContext)GlobalContext);
                this.Variable.Resume((IGlobalContext)GlobalContext);
            }
        }

        public override float GetValue(IGlobalContext GlobalContext)
        {
            float rtval = default(float);
            EnsureVariable(GlobalContext);
            if (this.Variable.IsGood((IGlobalContext)GlobalContext))
            {
                // The double from the variable is narrowed to float, so precision beyond about
                // seven significant digits is lost. A bad variable yields 0.
                rtval = (float)(float)this.Variable.GetValueAsDouble((IGlobalContext)GlobalContext);
            }
            return rtval;
        }

        public override long GetRawValue(IGlobalContext GlobalContext)
        {
            long rtval = 0L;
            EnsureVariable(GlobalContext);
            if (this.Variable.IsGood((IGlobalContext)GlobalContext))
            {
                // A bad variable yields 0 here.
                rtval = __ConversionFunctions.LREAL_TO_LINT(this.Variable.GetValueAsDouble((IGlobalContext)GlobalContext));
            }
            return rtval;
        }

        public override void SetValue(float value, IGlobalContext GlobalContext)
        {
            EnsureVariable(GlobalContext);
            if (this.Variable.IsGood((IGlobalContext)GlobalContext))
            {
                this.Variable.WriteValueAsDouble((double)value, (IGlobalContext)GlobalContext);
            }
        }
    }
}
