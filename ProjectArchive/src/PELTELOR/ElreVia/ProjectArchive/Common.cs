/*
 * Passes the machine option for advanced settings through from OptionsHelper, and counts a
 * non-generic sequence.
 */
using System.Collections;

namespace PELTELOR.ElreVia.ProjectArchive
{
	internal static class Common
	{
		internal static bool EnableAdvancedSettings
		{
			get { return OptionsHelper.EnableAdvancedSettings; }
		}

		/// <summary>The number of elements; 0 for null.</summary>
		internal static int EnumerableCount(IEnumerable enumerable)
		{
			int nCount = 0;
			if (enumerable != null)
			{
				// Walks every element once, so each count costs a full enumeration.
				foreach (object o in enumerable)
					++nCount;
			}
			return nCount;
		}
	}
}
