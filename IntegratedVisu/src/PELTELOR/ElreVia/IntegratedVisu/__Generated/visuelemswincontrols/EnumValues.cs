/*
 * Holds two Int16 constants, zero and one, in a stateless class.
 */
using System;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class EnumValues {
		#region EnumInit
		/// <summary>
		/// Const values are compiled into callers, which must be rebuilt if these change.
		/// </summary>
		public const System.Int16 Value0 = ((System.Int16)(0));
		public const System.Int16 Value1 = ((System.Int16)(1));
		#endregion
		public EnumValues() : base() {
		}
	}
}
