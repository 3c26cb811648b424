/*
 * Holds two Int16 constants, 0 and 1, in a class whose constructor does nothing.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _3S.ElreVia;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols 
{
	public class Oaj
	{
		/// <summary>
		/// As const fields, these values are copied into any calling code when it is compiled.
		/// </summary>
		public const System.Int16 Oak = 0;
		public const System.Int16 kkp = 1;	

		public Oaj()
		{
		}
	}
}
