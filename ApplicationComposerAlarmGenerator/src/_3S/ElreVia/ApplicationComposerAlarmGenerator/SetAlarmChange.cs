/*
 * Adds an expression string to the base SetAlarm data, giving an alarm record that can be cloned
 * with its expression intact.
 */
using PELTELOR.ElreVia.Composer;
using ApplicationComposerAlarmGenerator;
using PELTELOR.ElreVia.LanguageModelUtilities;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    using PELTELOR.ElreVia.Core.Components;
    using System;

    public interface ISetAlarmChange : ISetAlarm
    {
        string Expression
        {
            get;
            set;
        }
    }

    public class SetAlarmChange : SetAlarm, ISetAlarmChange
    {
        private string m_stExpression;

        /// <summary>
        /// Passes the first twelve arguments unchanged to SetAlarm and keeps only stExpr here; a
        /// null expression is stored as is.
        /// </summary>
        public SetAlarmChange(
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
                string stExpr)
            : base(gdApp, gdInst, callFlags, stAlarmID, stClass, nProjClass, stMessage, latchVar1, latchVar2, deactivation, pendingTime, stHighPrioAlarmID)
        {
            m_stExpression = stExpr;
        }

        #region ISetAlarmChange Members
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
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Rebuilds the object through the constructor from the current property values, so an
        /// Expression changed through the setter after construction is carried into the copy;
        /// values of reference type such as Message are passed along, not duplicated here.
        /// </summary>
        public override object Clone()
        {
            return new SetAlarmChange(AppGuid, ModuleInstanceGuid, ModuleCallFlags, AlarmID, Class, ModuleProjectHandle, Message, LatchVar1, LatchVar2, Deactivation, PendingTime, HigherPrioAlarmID, Expression);
        }

        #endregion
    }
}
