/*
 * Holds six integer fields that the constructor sets to fixed values, ignoring its context
 * argument; the init method only casts its context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
	using System;
	using System.Windows;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;

	// TYPE Kwc
	public class Kwc
	{
		public Int16 nov;
		public Int16 now;
		public Int16 nox;
		public Int16 noy;
		/// <summary>
		/// noz is the only 64-bit field because its starting value exceeds Int16's range.
		/// </summary>
		public Int64 noz;
		public Int16 npa;
		public Kwc(IGlobalContext GlobalContext)
		{
			this.nov=10;
			this.now=13;
			this.nox=32;
			this.noy=4;
			this.noz=16777215L;
			this.npa=4;

		}

		public void __Init(IGlobalContext GlobalContext)
		{
// Throws InvalidCastException unless GlobalContext is a __GlobalContext.
__GlobalContext __f__ =(__GlobalContext)GlobalContext;

		}

	}
}
