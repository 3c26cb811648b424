/*
 * Turns the currently selected compiler version into named yes/no answers that code generation can
 * branch on. Most GE_ properties pass a four-part version to CompilerVersionGreaterEq on the
 * shared manager. LT_ properties are the negation, either of the matching GE_ property or of a
 * direct call. V33_1_40_ACTIVE combines several checks into one version window.
 */
using System;

using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Liste der gehandelten Versionen
	/// </summary>
	public static class CompilerVersions
	{
		/// <summary>
		/// The same numbers that GE_V35_1 and LT_V35_1 check, as a Version value.
		/// </summary>
		public static readonly Version V35_1 = new Version (3, 5, 1, 0);		
		
		/// <summary>
		/// Each property asks the manager on every read and caches nothing, so results follow the
		/// currently selected compiler version. The four numbers are major, minor, build and
		/// revision. For example, GE_V32_1_20 tests against 3.2.1.20.
		/// </summary>
		public static bool GE_V31_3_2
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 1, 3, 2); } }

		/// <summary>
		/// Build and revision are zero, so any 3.2.x.y version passes.
		/// </summary>
		public static bool GE_V32
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 0, 0); } }

		/// <summary>
		/// Each LT_ property is the exact negation of the GE_ property with the same numbers.
		/// Either form can be used without changing the result.
		/// </summary>
		public static bool LT_V32
		{ get { return !GE_V32; } }

		public static bool GE_V32_0_2
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 0, 2); } }

		public static bool GE_V32_0_4
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 0, 4); } }

		public static bool LT_V32_0_4
		{ get { return !GE_V32_0_4; } }

		public static bool GE_V32_1_1
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 1, 1); } }

		public static bool LT_V32_1_1
		{ get { return !GE_V32_1_1; } }

		public static bool GE_V32_1_20
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 1, 20); } }

		public static bool LT_V32_1_20
		{ get { return !GE_V32_1_20; } }

		public static bool GE_V32_2
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 2, 0); } }

		public static bool GE_V32_2_10
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 2, 2, 10); } }

		public static bool LT_V32_2_10
		{ get { return !GE_V32_2_10; } }

		/// <summary>
		/// LT_V33 reads GE_V33, which is declared below it. Member order does not matter in C#.
		/// </summary>
		public static bool LT_V33
		{ get { return !GE_V33; } }

		public static bool GE_V33
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 0, 0); } }
		
		public static bool GE_V33_0_10
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 0, 10); } }

		public static bool LT_V33_0_10
		{ get { return !GE_V33_0_10; } }

		public static bool GE_V33_0_20
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 0, 20); } }

		public static bool GE_V33_1_0
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 1, 0); } }

		public static bool LT_V33_1_0
		{ get { return !GE_V33_1_0; } }

		public static bool GE_V33_1_10
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 1, 10); } }

		public static bool GE_V33_1_20
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 1, 20); } }

		public static bool V33_1_40_ACTIVE
		{ get { return (CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 1, 40) && CompilerVersions.LT_V33_2_0) || CompilerVersions.GE_V34; } }

		/// <summary>
		/// This calls the manager itself rather than negating GE_V33_2_0. Both give the same
		/// result. V33_1_40_ACTIVE depends on this property.
		/// </summary>
		public static bool LT_V33_2_0
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 2, 0); } }

		public static bool GE_V33_2_0
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 3, 2, 0); } }

		public static bool GE_V34
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 0, 0); } }
		
		/// <summary>
		/// LT_V34 has the same pattern: a direct negated call with the same numbers as GE_V34.
		/// </summary>
		public static bool LT_V34
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 0, 0); } }

		/// <summary>
		/// Checks 3.4.1.0.
		/// </summary>
		public static bool GE_V341
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 1, 0); } }

		public static bool GE_V34_3
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 3, 0); } }

		public static bool GE_V34_4
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 4, 0); } }
		
		public static bool LT_V34_3
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 3, 0); } }

		public static bool GE_V34_2
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 2, 0); } }

		public static bool LT_V34_2
		{ get { return !GE_V34_2; } }

		public static bool LT_V34_5
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 5, 0); } }
		
		public static bool GE_V34_5
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 4, 5, 0); } }

		public static bool GE_V35
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 0, 0); } }

		public static bool LT_V35
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 0, 0); } }

		public static bool GE_V35_1
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 1, 0); } }

		public static bool LT_V35_1_20
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 1, 20); } }

		/// <summary>
		/// LT_V35_4 is declared before GE_V35_4 but tests the same numbers, 3.5.4.0.
		/// </summary>
		public static bool LT_V35_4
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 4, 0); } }

		public static bool LT_V35_1
		{ get { return !CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 1, 0); } }

		public static bool GE_V35_2
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 2, 0); } }

		public static bool GE_V35_3
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 3, 0); } }

		public static bool GE_V35_3_40
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 3, 40); } }

		public static bool GE_V35_3_60
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 3, 60); } }

		public static bool GE_V35_3_120
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 3, 120); } }

		public static bool GE_V35_4
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 4, 0); } }

		public static bool GE_V35_5
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 5, 0); } }

		public static bool GE_V35_7
		{ get { return CompilerVersionManager.CompilerVersionGreaterEq (3, 5, 7, 0); } }

		/// <summary>
		/// Every check above reads through this property, so all of them use the same manager.
		/// </summary>
		public static ICompilerVersionManager6 CompilerVersionManager
		{
			// Common.CompilerVersionManager is read again on every access and never stored here.
			// If Common's manager is replaced, every check follows the new one.
			get { return Common.CompilerVersionManager; }
		}
	}
}
