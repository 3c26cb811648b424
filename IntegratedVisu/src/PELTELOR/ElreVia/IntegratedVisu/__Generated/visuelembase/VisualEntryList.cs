/*
 * Keeps an ordered list of VisualEntry records. Add stores a copy of the entry it is given, GetAt
 * hands back the stored object itself, and __getDeepCopy builds a new list through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class VisualEntryList {
	
		
		System.Collections.Generic.List<PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry> _vector;
		
		public VisualEntryList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector = new System.Collections.Generic.List<PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry>();
		}
		public System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			VisualEntryList localCopy;localCopy = new VisualEntryList(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			VisualEntryList _inst_;_inst_ = (VisualEntryList)obj;
			// The new list gets the same VisualEntry objects as the source, unlike Add, which
			// makes a fresh one on each call.
			_vector.Clear();
			_vector.AddRange(_inst_._vector);
		}
		public System.Int32 GetCapacity(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			return _vector.Capacity;
		}
		public System.Int32 GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			return _vector.Count;
		}
		public System.Int64 RemoveAt(System.Int32 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// There is no bounds check: an invalid index makes List.RemoveAt throw
			// ArgumentOutOfRangeException; otherwise the result is 0.
			_vector.RemoveAt((int)(index));
			return 0;
		}
		public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector.Clear();
		}
		public System.Int64 Add(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry entry, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry _ert;_ert = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry(GlobalContext);
			// Copying into a new entry means later edits to the caller's entry do not show here,
			// though Client and Visualization stay shared. A null entry fails in __MOVE with a
			// NullReferenceException.
			_ert.__MOVE(entry,GlobalContext);
			_vector.Add(_ert);
			return 0;
		}
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry GetAt(System.Int32 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			if ((index < 0) || (index >= _vector.Count)) return null;
			else return _vector[(int)(index)];
		}
	}
}
