using System;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// GUIDs and lists of the OEM layer.
	/// </summary>
	public static class GMProgrammerGuidDefine
	{
		/// <summary>The command category of this product's own commands (GMCommandCategory).</summary>
		public static readonly Guid GMCATEGORY = new Guid("{C2B7E0D4-5A61-4F3E-9B8D-1E2F3A4B5C60}");

		/// <summary>
		/// Option editors that the product does not show (the suffix of "DisplayOptionEditor_" keys).
		/// The product names none yet.
		/// </summary>
		public static readonly string[] OPTIONBLACKLIST = new string[0];
	}
}
