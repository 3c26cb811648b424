/*
 * Five membership kinds with fixed values zero through four, not flags.
 */
namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import {
	public enum Membership
	{
		PartOfOr = 0x00,
		PartOfBranch = 0x01,
		PartOfNewNetwork = 0x02,
		PartOfDirectAssignment = 0x03,
		PartOfCommonOr = 0x04,
	}
}
