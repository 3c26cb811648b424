// The trace's two-dimensional real vector (IRealVector2Dim), rows of RealList that the
// host fills through AddRealVector/SetReal and the graphs (acj, Ach) read; the record Aej creates and deep-copies it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Hk : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector2Dim
	{
		private System.Collections.Generic.List<RealList> _vectors;

		public Hk(IGlobalContext GlobalContext)
		{
			_vectors = new System.Collections.Generic.List<RealList>();
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			Hk copy = new Hk(GlobalContext);
			foreach (RealList vector in _vectors)
				copy._vectors.Add((RealList)vector.__getDeepCopy(GlobalContext));
			return copy;
		}

		public virtual void AddRealVector(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector vector, IGlobalContext GlobalContext)
		{
			_vectors.Add((RealList)vector);
		}

		public virtual void SetReal(long lVector, long lIndex, float fValue, IGlobalContext GlobalContext)
		{
			_vectors[(int)lVector].SetReal(lIndex, fValue, GlobalContext);
		}

		/// <summary>The number of rows (as on RealList).</summary>
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			return _vectors.Count;
		}

		/// <summary>Row index, or null past the last row (the graphs ask for rows up to the longer of two tables).</summary>
		public virtual RealList bco(long index, IGlobalContext GlobalContext)
		{
			return index < _vectors.Count ? _vectors[(int)index] : null;
		}

		/// <summary>Value index of row vector (as on RealList); 0 past the end, as RealList.GetValue gives.</summary>
		public virtual float GetValue(long vector, long index, IGlobalContext GlobalContext)
		{
			return vector < _vectors.Count ? _vectors[(int)vector].GetValue(index, GlobalContext) : 0;
		}
	}
}
