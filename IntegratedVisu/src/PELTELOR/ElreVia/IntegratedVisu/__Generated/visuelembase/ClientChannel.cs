// The output channels of a client (GlobalData.exv for the clients of kind 4, GlobalData.fiv for those of kind 8, the
// kinds that GlobalData.ahn holds), which VisuController.cs and VisualElementHandler.cs use.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class ClientChannel
    {
        /// <summary>The retries that the channel counted since the last recovery (eyf reads it, eyh sets it, CountRetry counts one).</summary>
        public short RetryCount;
        /// <summary>The flushes that the channel was asked for (FlushPaintBuffer): the host takes the client's paint buffer on each.</summary>
        public int FlushCount;

        public ClientChannel(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.RetryCount = 0;
            this.FlushCount = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ClientChannel copy = new ClientChannel(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientChannel source = (ClientChannel)obj;
            this.RetryCount = source.RetryCount;
            this.FlushCount = source.FlushCount;
        }

        /// <summary>Flushes the client's painted buffer through the channel (VisuController's exception screen, by client kind).</summary>
        public virtual void FlushPaintBuffer(IGlobalContext GlobalContext)
        {
            this.FlushCount++;
        }

        /// <summary>The retries counted so far: the element handler logs a recovery after them and resets them with eyh(0).</summary>
        public virtual short eyf(IGlobalContext GlobalContext)
        {
            return this.RetryCount;
        }

        public virtual void eyh(short count, IGlobalContext GlobalContext)
        {
            this.RetryCount = count;
        }

        /// <summary>
        /// Counts a retry: the element handler calls it for a kind 4 client whose cycle did not run, so that its
        /// retry state advances.
        /// </summary>
        public virtual void CountRetry(IGlobalContext GlobalContext)
        {
            this.RetryCount++;
        }
    }
}
