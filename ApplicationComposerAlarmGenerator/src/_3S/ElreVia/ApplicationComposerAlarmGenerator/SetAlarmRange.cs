/*
 * Describes a range alarm. On top of the SetAlarm data it holds an expression, low and high bounds
 * kept as strings, a flag for each bound saying whether the border itself counts, an
 * inside/outside flag and a hysteresis value. The expression and both bounds can be replaced after
 * construction, while the flags and hysteresis are fixed by the constructor. Clone rebuilds the
 * object from the current property values, so replaced bounds travel into the copy.
 */
using PELTELOR.ElreVia.Composer;
using ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    #region ISetAlarmRange

    using PELTELOR.ElreVia.Core.Components;
    using System;

    /// <summary>
    /// Only Expression, AreaLow and AreaHigh have setters; the other members are read-only through
    /// this interface.
    /// </summary>
    public interface ISetAlarmRange : ISetAlarm
    {
        string Expression
        {
            get;
            set;
        }
        bool InsideRange
        {
            get;
        }
        string AreaLow
        {
            get;
            set;
        }
        bool LowIncludeBorder
        {
            get;
        }
        string AreaHigh
        {
            get;
            set;
        }
        bool HighIncludeBorder
        {
            get;
        }
        double Hysteresis
        {
            get;
        }
    }

    #endregion

    public class SetAlarmRange : SetAlarm, ISetAlarmRange
    {
        private string m_stExpression;
        private bool m_bInside;
        /// <summary>
        /// Bounds are strings and are not parsed or compared here, so nothing checks that AreaLow
        /// lies below AreaHigh or that either one is numeric.
        /// </summary>
        private string m_stAreaLow;
        private bool m_bIncludeLow;
        private string m_stAreaHigh;
        private bool m_bIncludeHigh;
        private double m_Hysteresis;

        /// <summary>
        /// The first twelve arguments go unchanged to SetAlarm, and the remaining seven are stored
        /// one to one in the fields, with no validation of the bounds or the hysteresis.
        /// </summary>
        public SetAlarmRange(
                Guid gdApp,
                Guid gdInst,
                EModuleAlarmCallFlags callFlags,
                string stAlarmID,
                string stClass,
                int nProjClass,
                ITextRef stMessage,
                string latchVar1,
                string latchVar2,
                string deactivation,
                string pendingTime,
                string stHighPrioAlarmID,
                string stExpr,
                bool bInside,
                string stLow,
                bool bInclLow,
                string stHigh,
                bool bInclHigh,
                double hyst)
            : base(gdApp, gdInst, callFlags, stAlarmID, stClass, nProjClass, stMessage, latchVar1, latchVar2, deactivation, pendingTime, stHighPrioAlarmID)
        {
            m_stExpression = stExpr;
            m_bInside = bInside;
            m_stAreaLow = stLow;
            m_bIncludeLow = bInclLow;
            m_stAreaHigh = stHigh;
            m_bIncludeHigh = bInclHigh;
            m_Hysteresis = hyst;
        }

        #region ISetAlarmRange Members
        public string Expression
        {
            get
            {
                return m_stExpression;
            }
            set
            {
                m_stExpression = value;
            }
        }
        public bool InsideRange
        {
            get
            {
                return m_bInside;
            }
        }
        public string AreaLow
        {
            get
            {
                return m_stAreaLow;
            }
            set
            {
                m_stAreaLow = value;
            }
        }
        public bool LowIncludeBorder
        {
            get
            {
                return m_bIncludeLow;
            }
        }
        public string AreaHigh
        {
            get
            {
                return m_stAreaHigh;
            }
            set
            {
                m_stAreaHigh = value;
            }
        }
        public bool HighIncludeBorder
        {
            get
            {
                return m_bIncludeHigh;
            }
        }
        public double Hysteresis
        {
            get
            {
                return m_Hysteresis;
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Arguments follow the constructor order exactly, so a swapped pair such as AreaLow and
        /// AreaHigh would compile and silently mix up the bounds. Example: an alarm constructed
        /// with AreaLow "0" and AreaHigh "100", with AreaHigh then set to "80", clones with
        /// AreaHigh "80", since the property is read rather than the original argument.
        /// </summary>
        public override object Clone()
        {
            return new SetAlarmRange(AppGuid, ModuleInstanceGuid, ModuleCallFlags, AlarmID, Class, ModuleProjectHandle, Message, LatchVar1, LatchVar2, Deactivation, PendingTime, HigherPrioAlarmID, Expression, InsideRange, AreaLow, LowIncludeBorder, AreaHigh, HighIncludeBorder, Hysteresis);
        }

        #endregion
    }
}
