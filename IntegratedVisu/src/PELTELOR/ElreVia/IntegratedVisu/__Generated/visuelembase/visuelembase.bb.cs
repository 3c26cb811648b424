/*
 * Exposes a set of status codes as long instance fields rather than constants, so each instance
 * carries its own copies and a caller can reassign them. The constructor writes the codes 0
 * through 12 in order, then 14 for Aborted. __Init only casts the context and sets nothing.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class StateValues {
        #region Auto initialize
        public StateValues(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.Unknown = 0;

            this.Starting = 1;

            this.Idle = 2;

            this.Connecting = 3;

            this.Connected = 4;

            this.Disconnecting = 5;

            this.Generic = 6;

            this.Faulted = 7;

            this.TimedOut = 8;

            this.Retrying = 9;

            this.Suspended = 10;

            this.Resumed = 11;

            this.Completed = 12;

            this.Aborted = 14;

        }

        /// <summary>
        /// Calling __Init leaves the codes exactly as the constructor set them.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
        }
        #endregion

        public long Unknown;
        public long Starting;
        public long Idle;
        public long Connecting;
        public long Connected;
        public long Disconnecting;
        public long Generic;
        public long Faulted;
        public long TimedOut;
        public long Retrying;
        public long Suspended;
        public long Resumed;
        public long Completed;
        public long Aborted;
    }
}
