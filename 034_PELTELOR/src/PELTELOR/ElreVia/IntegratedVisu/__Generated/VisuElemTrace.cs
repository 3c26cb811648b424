namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	namespace visuelemtrace
	{
		
		/// <summary>
		/// Holds shared short constants that are set once in the constructor. __Init does not
		/// change them.
		/// </summary>
		public class Abg
		{
			public short ftt; 
			public short fts; 
			public short ftu; 
			public short ftv; 
			public Abg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				ftt = (short)500L;
				fts = (short)3L;
				ftu = (short)4L;
				ftv = (short)5L;
			}

			public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
			}
		}
	}
}
