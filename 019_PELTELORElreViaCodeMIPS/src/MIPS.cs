namespace PELTELOR.ElreVia.CodeMIPS
{
	/// <summary>
	/// The MIPS code generator; of it only the encodings that the disassembler needs stand here.
	/// </summary>
	public class MIPS
	{
		/// <summary>
		/// NOP is encoded as SLL $0, $0, 0: the all-zero word.
		/// </summary>
		public const uint MIPS_NOP = 0x00000000;
	}
}
