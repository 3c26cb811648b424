/*
 * Serves as a base value with a Forced flag and a RawValue field, whose virtual accessors mostly
 * return defaults: 0, false or null. WriteValue and WriteRawValue route through the virtual
 * SetValue and SetRawValue, so a subclass such as OnlineVariableValue receives those writes by
 * overriding only the setters. The constructor calls the virtual Reset, which in a subclass runs
 * the subclass's __init before the subclass constructor body.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ValueBase
    {
        /// <summary>
        /// SetForced sets this flag, __MOVE copies it and __init clears it.
        /// </summary>
        public bool Forced;
        public long RawValue;

        public ValueBase(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.Forced = false;
            this.RawValue = 0L;
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            ValueBase tmp = new ValueBase(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Copies both fields by value. OnlineVariableValue copies them again in its own __MOVE
        /// rather than calling this one.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ValueBase f = (ValueBase)obj;
            this.Forced = f.Forced;
            this.RawValue = f.RawValue;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        /// <summary>
        /// The base version returns 0 for any input.
        /// </summary>
        public virtual float ScaleValue(float value, IGlobalContext GlobalContext)
        {
            float rtval = default(float);
            return rtval;
        }

        /// <summary>
        /// Returns 0 here. OnlineVariableValue overrides it with the variable's masked checksum.
        /// </summary>
        public virtual long GetChecksum(IGlobalContext GlobalContext)
        {
            long rtval = 0L;
            return rtval;
        }

        public virtual void SetRawValue(long value, IGlobalContext GlobalContext)
        {
        }

        public virtual char[] FormatText(char[] format, char[] buffer, short length, IGlobalContext GlobalContext)
        {
            char[] rtval = default(char[]);
            return rtval;
        }

        /// <summary>
        /// The base version returns false whatever Forced holds.
        /// </summary>
        public virtual bool IsForced(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        /// <summary>
        /// Stores the flag and returns false in every case.
        /// </summary>
        public virtual bool SetForced(bool forced, IGlobalContext GlobalContext)
        {
            bool just = false;
            this.Forced = forced;
            return just;
        }

        public virtual void WriteRawValue(long value, ClientData2 clientData, short mode, IGlobalContext GlobalContext)
        {
            // Virtual dispatch sends this to the most derived SetRawValue, which in the base does
            // nothing.
            SetRawValue(value, GlobalContext);
        }

        public virtual void WriteValue(float value, ClientData2 clientData, short mode, IGlobalContext GlobalContext)
        {
            SetValue(value, GlobalContext);
        }

        public virtual void Commit(IGlobalContext GlobalContext)
        {
        }

        public virtual bool IsGood(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual float GetValue(IGlobalContext GlobalContext)
        {
            float rtval = default(float);
            return rtval;
        }

        public virtual long GetRawValue(IGlobalContext GlobalContext)
        {
            long rtval = default(long);
            return rtval;
        }

        public virtual void SetValue(float value, IGlobalContext GlobalContext)
        {
        }
    }
}
