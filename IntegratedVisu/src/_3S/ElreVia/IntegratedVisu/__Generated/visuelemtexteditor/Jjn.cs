/*
 * Holds six public numeric fields that the constructor fills with fixed values and never reads;
 * __Init only casts its context argument to __GlobalContext.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
	using System;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.VisuInterfaceExtensions;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia;

	public class Jjn
	{
		public short lsu;
		public short lsv;
		public short lsw;
		public short lsx;
		public long lsy;
		public short lsz;

		/// <summary>
		/// The GlobalContext argument is not read; the fields take the same values for every
		/// instance.
		/// </summary>
		public Jjn(IGlobalContext GlobalContext)
		{
lsu = 10;
lsv = 13;
lsw = 32;
lsx = 4;
lsy = 16777215L;
lsz = 4;

		}

		public void __Init(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if the context is not a __GlobalContext.
			__GlobalContext GC = (__GlobalContext)GlobalContext;
		}	
	}
}
