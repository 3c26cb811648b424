namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
	/// <summary>
	/// Where an operand sits: nowhere, or at a box's input, output or instance.
	/// </summary>
	internal enum OperandPosition
	{
		None = 0x00,
		BoxInput = 0x01,
		BoxOutput = 0x02,
		BoxInstance = 0x03,
	}
}
