/*
 * Keeps an ordered list of frame entries, each pairing a path with a frame element. Add wraps its
 * arguments in a new FrameEntry, GetAt and IndexOfPath read entries back, and __getDeepCopy builds
 * a new list through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class FrameElementList {
	
		
		System.Collections.Generic.List<PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry> _vector;
		
		public FrameElementList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector = new System.Collections.Generic.List<PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry>();
		}
		public System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			FrameElementList localCopy;localCopy = new FrameElementList(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		/// <summary>
		/// Clearing first drops this list's own entries. AddRange then copies the references, so
		/// the copy and the source share the same FrameEntry objects.
		/// </summary>
		public void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			FrameElementList _inst_;_inst_ = (FrameElementList)obj;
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
			// There is no bounds check: an index below zero, or at Count or beyond, makes
			// List.RemoveAt throw ArgumentOutOfRangeException; otherwise the result is 0.
			_vector.RemoveAt((int)(index));
			return 0;
		}
		public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			_vector.Clear();
		}
		public System.Int64 Add(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString path, PELTELOR.ElreVia.VisuGenerated.IFrameElement frameArg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry _ert;_ert = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry(GlobalContext);
			// The path goes through the entry's own __MOVE, while the frame is stored by
			// reference. Add does not check IndexOfPath, so a path can appear twice.
			_ert.Path.__MOVE(path);
			_ert.Frame = frameArg;
			_vector.Add(_ert);
			return 0;
		}
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry GetAt(System.Int32 index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			if ((index < 0) || (index >= _vector.Count)) return null;
			else return _vector[(int)(index)];
		}
		public System.Int32 IndexOfPath(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString path, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			for (System.Int32 idx = 0; idx < _vector.Count; idx++) {
				// Scans from the front and returns the first index whose Path Equals the argument,
				// or -1 if none does; with duplicate paths, later entries are never found.
				if (_vector[(int)(idx)].Path.Equals((System.Object)path)) return idx;
			}
			return -1;
		}
	}
}
