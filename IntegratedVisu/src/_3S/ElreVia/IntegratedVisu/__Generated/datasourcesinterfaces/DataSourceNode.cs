/*
 * A singly linked node holding parallel arrays of names and values with a short count. The
 * constructor runs FbInit, which calls __init to reset every field to null or zero. __getDeepCopy
 * builds a fresh node and then overwrites its fields through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    public class DataSourceNode
    {
        public DataSourceNode Next;
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] Names;
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] Values;
        public short Count;

        public DataSourceNode(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            FbInit(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            Next = null;
            Names = null;
            Values = null;
            Count = 0;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            DataSourceNode copy = new DataSourceNode(GlobalContext);
            // The copy gets the same Next, Names and Values references, so both nodes share those
            // arrays and the rest of the chain.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if obj is not a DataSourceNode.
            DataSourceNode source = (DataSourceNode)obj;
            Next = source.Next;
            Names = source.Names;
            Values = source.Values;
            Count = source.Count;
        }

        public virtual bool FbInit(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // This always returns false, whatever the flags.
            bool result = false;
            return result;
        }
    }
}
