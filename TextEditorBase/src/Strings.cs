/*
 * Declares an internal class with no members beyond an empty public constructor.
 */
namespace PELTELOR.ElreVia.TextEditorBase
{
	#region Using directives

	using System.Resources;

	#endregion

	internal class Strings
	{
		public Strings()
		{
		}
	}
}
