/*
 * Base type for a source of indexed values: it holds a data type code and an inclusive index range
 * from StartIndex to EndIndex, all zero after __init. Its virtual ComputeChecksum and GetValue
 * return 0, and OnRefresh does nothing. OnlineValueSource overrides these, while IsValidType is
 * shared by both types.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ElementBase {
        #region Auto initialize
        public ElementBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.DataType = 0;
            this.StartIndex = 0;
            EndIndex = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            ElementBase new_structure = new ElementBase(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        /// <summary>
        /// Copies the three fields by value; OnlineValueSource's __MOVE repeats these assignments
        /// itself rather than calling this method.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ElementBase other = (ElementBase)obj;
            DataType = other.DataType;
            StartIndex = other.StartIndex;
            EndIndex = other.EndIndex;
        }

        /// <summary>
        /// retain and copy are not read; the result is always false.
        /// </summary>
        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        public long DataType;
        public short StartIndex;
        public short EndIndex;

        public virtual void OnRefresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns 0 here; OnlineValueSource overrides it with a sum over its registered variables.
        /// </summary>
        public virtual long ComputeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            long ret = 0;
            return ret;
        }

        /// <summary>
        /// index is ignored and 0 is returned.
        /// </summary>
        public virtual float GetValue(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            float ret = 0;
            return ret;
        }

        /// <summary>
        /// DataType is converted to a short with DWORD_TO_INT and compared: codes 6 and 22 give
        /// false, and every other code gives true. Example: DataType 22 returns false, DataType 7
        /// returns true.
        /// </summary>
        public virtual bool IsValidType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            short tmp = 0;
            tmp = __ConversionFunctions.DWORD_TO_INT(DataType);
            if (tmp == 6 || tmp == 22)
            {
                ret = false;
                return ret;
            }
            else
            {
                ret = true;
                return ret;
            }
        }
    }
}
