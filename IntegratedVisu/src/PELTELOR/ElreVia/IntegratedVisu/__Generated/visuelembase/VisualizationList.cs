/*
 * Keeps an ordered list of visualisations. Add appends, Remove and RemoveAt take items out,
 * GetVisualization and IndexOf look them up, and Swap exchanges two positions. The Int64 results
 * are 0 on success, and RemoveAt and Swap return 1 when an index is out of range.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class VisualizationList {
	
		
		System.Collections.Generic.List<PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC> _vector;
		
		public VisualizationList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector = new System.Collections.Generic.List<PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC>();
		}
		public System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			VisualizationList localCopy;localCopy = new VisualizationList(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		public void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			VisualizationList _inst_;_inst_ = (VisualizationList)obj;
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
			// An index outside 0 to Count-1 returns 1 and leaves the list untouched instead of
			// throwing.
			if ((index < 0) || (index >= _vector.Count)) return 1;
			_vector.RemoveAt((int)(index));
			return 0;
		}
		public System.Int64 Remove(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualization, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// List.Remove drops only the first equal item, and the result is 0 whether or not
			// anything was found, so check IndexOf first when that matters.
			_vector.Remove(visualization);
			return 0;
		}
		public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector.Clear();
		}
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC GetVisualization(System.Int32 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			if ((index < 0) || (index >= _vector.Count)) return null;
			else return _vector[(int)(index)];
		}
		public System.Int64 Add(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualization, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector.Add(visualization);
			return 0;
		}
		public System.Int32 IndexOf(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualization, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// Returns -1 when the visualisation is absent.
			return _vector.IndexOf(visualization);
		}
		public System.Int64 Swap(System.Int32 index1, System.Int32 index2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			// Both indices must lie in 0 to Count-1. For [A, B, C], Swap(0, 2) gives [C, B, A] and
			// returns 0, Swap(0, 3) returns 1 with nothing changed, and equal indices leave the
			// list as it was.
			if ((((index1 < 0) || (index1 >= _vector.Count)) || (index2 < 0)) || (index2 >= _vector.Count)) return 1;
			else {
				PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC temp;temp = _vector[(int)(index1)];
				_vector[(int)(index1)] = _vector[(int)(index2)];
				_vector[(int)(index2)] = temp;
			}
			return 0;
		}
	}
}
