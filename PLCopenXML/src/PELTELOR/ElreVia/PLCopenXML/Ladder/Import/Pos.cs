namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
	/// <summary>
	/// The values are single bits so positions can be combined with bitwise OR, for example Left |
	/// Begin.
	/// </summary>
	public enum Pos {
		None = 0,
		Left = 1, //Beginning Left of a line
		Right = 2, //Ending Right of a Line
		Up = 4, //Joint Up on vertical bar
		Down = 8, //Joint Bottom on vertical bar
		Begin = 16, //begin of a line (network begin (right) or (left) or begin of branch)
		End = 32, // end of a line (network end (right) or (left) or end of branch)
		Inside = 64,
	};
}
