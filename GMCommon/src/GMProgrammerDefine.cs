namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// Batch command names of the OEM layer's commands.
	/// </summary>
	public static class GMProgrammerDefine
	{
		/// <summary>Starts the servo setup tool.</summary>
		public static readonly string[] COMMANDPANATERM = new string[] { "gm", "panaterm" };

		/// <summary>Opens the PDF manual.</summary>
		public static readonly string[] COMMANDONLINEHELP = new string[] { "gm", "guide" };

		/// <summary>Shows the product's About dialog.</summary>
		public static readonly string[] COMMANDABOUTDIALOG = new string[] { "gm", "about" };
	}
}
