/*
 * Caches four values read through the global context: the command Counter, two DINT values fetched
 * from SettingsManager by key (each passed with its own limit), and the pump Capacity. Initialize
 * copies all four into the fields. Update re-reads them and, on any mismatch, calls Refresh, which
 * takes a new snapshot and then calls FirstSetupStep.RefreshConfiguration. Changed is a sticky
 * flag that Update raises, IsChanged reads and SetChanged writes. Construction zeroes every field,
 * so the first Update refreshes unless all four live values are zero.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    /// <summary>
    /// Snapshot of four configuration values; when any of them changes, Update triggers a refresh.
    /// </summary>
    public class DataBinding
    {
        public int Version;

        /// <summary>
        /// Last value read for NoPoolObjectsKey, passed together with NoPoolObjectsLimit; zero
        /// until Initialize runs.
        /// </summary>
        public int FirstSetting;

        public int Revision;

        /// <summary>
        /// The only field whose mismatch raises Changed in Update.
        /// </summary>
        public int SecondSetting;

        public bool Changed;

        public DataBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // Both flag arguments evaluate to false, and ResetState ignores them anyway, so
            // construction just runs __init.
            this.ResetState((false && (false != false)), (false && (false != false)), GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.Version = ((int)(0));
            this.FirstSetting = ((int)(0));
            this.Revision = ((int)(0));
            this.SecondSetting = ((int)(0));
            this.Changed = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // The constructor zeroes the copy, then __MOVE overwrites all five fields; they are
            // all value types, so the copy shares nothing with this instance.
            DataBinding __deepCopy = new DataBinding(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-DataBinding argument throws InvalidCastException here; a null one fails on the
            // next line.
            DataBinding __src = ((DataBinding)(obj));
            this.Version = __src.Version;
            this.FirstSetting = __src.FirstSetting;
            this.Revision = __src.Revision;
            this.SecondSetting = __src.SecondSetting;
            this.Changed = __src.Changed;
        }

        /// <summary>
        /// retainValues and coldStart are unused: every call reinitializes to zero and returns
        /// false.
        /// </summary>
        public virtual bool ResetState(bool retainValues, bool coldStart, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Always returns false, whatever value is stored.
        /// </summary>
        public virtual bool SetChanged(bool changed, IGlobalContext GlobalContext)
        {
            bool result = false;
            this.Changed = changed;
            return result;
        }

        public virtual bool IsChanged(IGlobalContext GlobalContext)
        {
            bool result = false;
            bool changed = false;
            // Reading the flag does not clear it.
            changed = this.Changed;
            result = changed;
            return result;
        }

        /// <summary>
        /// Compares the snapshot with the current values and refreshes when any of the four
        /// differs.
        /// </summary>
        public virtual void Update(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // The && chain short-circuits, so once one field differs the later sources are not
            // read. For example, with Version 3 and Counter 4, the first test fails and the
            // condition is true. The inner check then reads the second setting again.
            if (((((this.Version == __globCtx.Visuelembase.Commands.Counter) 
                        && (this.FirstSetting == __globCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globCtx.Visuelembase.VariableNames.NoPoolObjectsKey.GetString(), __globCtx.Visuelembase.VariableNames.NoPoolObjectsLimit, GlobalContext))) 
                        && (this.Revision == __globCtx.Visuelembase.Commands.Pump.Capacity(GlobalContext))) 
                        && (this.SecondSetting == __globCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globCtx.Visuelembase.VariableNames.PaintbufferSizeKey.GetString(), __globCtx.Visuelembase.VariableNames.PaintbufferLimit, GlobalContext))) == false)
            {
                // Only a difference in the second setting sets Changed; a change in version,
                // revision or the first setting refreshes without setting it.
                if ((this.SecondSetting != __globCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globCtx.Visuelembase.VariableNames.PaintbufferSizeKey.GetString(), __globCtx.Visuelembase.VariableNames.PaintbufferLimit, GlobalContext)))
                {
                    // Changed is never cleared here, so it stays true until SetChanged(false) is
                    // called.
                    this.Changed = true;
                }
                
                // Changed is raised before Refresh because Initialize overwrites SecondSetting
                // with the live value. A second Update with unchanged sources therefore finds no
                // difference and does nothing.
                this.Refresh(GlobalContext);
            }
            
        }

        /// <summary>
        /// The snapshot is taken before the global refresh call, so a later Update compares against
        /// the values read at this point.
        /// </summary>
        public virtual bool Refresh(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            // The return value is always false, so callers cannot tell from it whether the
            // configuration refresh did anything.
            this.Initialize(GlobalContext);
            __globCtx.Visuelembase.FirstSetupStep.RefreshConfiguration(GlobalContext);
            return result;
        }

        public virtual bool Initialize(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            // Reads the same four sources as Update's comparison. If one were read here but not
            // compared there, or compared there but not read here, Update would either refresh on
            // every call or never notice that change.
            this.Version = __globCtx.Visuelembase.Commands.Counter;
            this.FirstSetting = __globCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globCtx.Visuelembase.VariableNames.NoPoolObjectsKey.GetString(), __globCtx.Visuelembase.VariableNames.NoPoolObjectsLimit, GlobalContext);
            this.Revision = __globCtx.Visuelembase.Commands.Pump.Capacity(GlobalContext);
            this.SecondSetting = __globCtx.Visuelembase.Commands.SettingsManager.GetDintValue(__globCtx.Visuelembase.VariableNames.PaintbufferSizeKey.GetString(), __globCtx.Visuelembase.VariableNames.PaintbufferLimit, GlobalContext);
            return result;
        }
    }
}
