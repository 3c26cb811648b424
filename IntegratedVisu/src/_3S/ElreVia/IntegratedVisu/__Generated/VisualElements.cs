/*
 * Wraps a render target and a global context as a paint result, forwarding each query to the
 * target and always passing the same stored context. Both are fixed at construction.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.__PublicAccess
{
	public class __PaintResultClass : _3S.ElreVia.VisuGenerated.IGeneratedPaintResult2
	{
		private _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget _baseBuffer;
		private __GlobalContext _globalContext;

		public __PaintResultClass(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget gvx, __GlobalContext GlobalContext)
		{
			// Both null checks run before any field is set, because every member below
			// dereferences both fields without checking them again.
			if (gvx == null)
				throw new System.ArgumentNullException("buffer", "Command buffer necessary for the creation of an object to the type __PaintResultClass");
			if (GlobalContext == null)
				throw new System.ArgumentNullException("globalContext", "globalContext necessary for the creation of an object to the type __PaintResultClass");
						
			_baseBuffer = gvx;
			_globalContext = GlobalContext;
		}
		
		public bool IsPaintInformationValid
		{
		    get
		    {
		        // Validity is the negation of what p returns for the stored context.
		        return !this._baseBuffer.p(this._globalContext);
		    }
		}
		
		public void ReleasePaintInformation()
		{
		    // Hands the stored context to the target's Release.
		    this._baseBuffer.Release(this._globalContext);
		}
		
		public byte[] PaintInformation
		{
		    get
		    {
		        return this._baseBuffer.pv(this._globalContext);
		    }
		}
		
		public int AvailableCommandCount
		{
		    get
		    {
		        return this._baseBuffer.pt(this._globalContext);
		    }
		}
		
		public bool IsIntelByteOrder
		{
		    get
		    {
		        // Intel (little-endian) byte order is reported unconditionally, whatever the
		        // target holds.
		        return true;
		    }
		}

		public int AvailableUsedBufferSize
		{
		    get
		    {
		        return this._baseBuffer.azp(this._globalContext);
		    }
		}
}
}
