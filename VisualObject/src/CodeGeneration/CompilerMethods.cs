/*
 * String names of the FB_Init, FB_Reinit and FB_Exit methods.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	internal abstract class CompilerMethods
	{
		public const string Init = "FB_Init";
		public const string Reinit = "FB_Reinit";
		public const string Exit = "FB_Exit";
	}
}
