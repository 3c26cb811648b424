/*
 * Keeps an ordered list of 64-bit values. Add appends the value held in a LongWrapper, GetAt reads
 * one back, and __getDeepCopy copies all the values into a new list through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class LongList {
	
		
		System.Collections.Generic.List<System.Int64> _vector;
		
		public LongList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector = new System.Collections.Generic.List<System.Int64>();
		}
		public System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			LongList localCopy;localCopy = new LongList(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			LongList _inst_;_inst_ = (LongList)obj;
			_vector.Clear();
			_vector.AddRange(_inst_._vector);
		}
		public System.Int32 GetCapacity(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			return _vector.Capacity;
		}
		public System.Int32 GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			return _vector.Count;
		}
		public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector.Clear();
		}
		public System.Int64 GetAt(System.Int32 index, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			System.Int64 __prettyName__rtv;
			__prettyName__rtv = 0;
			// Only the upper bound is checked. An index at or past Count gives 0, which looks the
			// same as a stored 0, and a negative index makes the List indexer throw
			// ArgumentOutOfRangeException.
			if ((index < _vector.Count)) {
				__prettyName__rtv = _vector[(int)(index)];
			}
			return __prettyName__rtv;
		}
		public System.Int64 Add(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper pitem, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// The wrapper's value is copied in, so later changes to pitem do not alter the list.
			_vector.Add(pitem.value);
			return 0;
		}
	}
}
