/*
 * Provides an IRecordSource whose methods all return fixed defaults and are all virtual, so a
 * subclass can replace any of them. HasMore reports false, ReadBuffer and OpenBuffer return null,
 * and TryAttach returns false. OnRefresh, Bind and WriteBuffer have empty bodies. The type holds
 * no fields, so __MOVE only casts its argument and __getDeepCopy amounts to creating a new
 * instance.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class BufferReader : IRecordSource {
        #region Auto initialize
        public BufferReader(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            BufferReader new_structure = new BufferReader(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast is the only effect: an argument of another type throws
            // InvalidCastException, and nothing else is copied.
            BufferReader other = (BufferReader)obj;
        }

        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        public virtual void OnRefresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Always false, so a loop that runs while this returns true does not run at all.
        /// </summary>
        public virtual bool HasMore(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            return ret;
        }

        public virtual void Bind(ClientData2 data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// start and count are neither read nor changed here, and the result is always null, so a
        /// caller must handle a null array.
        /// </summary>
        public virtual short[] ReadBuffer(PELTELOR.ElreVia.ConvertedIECCode.IntWrapper start, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            short[] ret = null;
            return ret;
        }

        public virtual ClientData2 OpenBuffer(IObjectAccessor accessor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always null, whatever accessor is passed.
            return null;
        }

        public virtual bool TryAttach(ClientData2 data, IObjectAccessor accessor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always false; data and accessor are ignored.
            return false;
        }

        /// <summary>
        /// ids and count are ignored and nothing is stored.
        /// </summary>
        public virtual void WriteBuffer(short[] ids, int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
