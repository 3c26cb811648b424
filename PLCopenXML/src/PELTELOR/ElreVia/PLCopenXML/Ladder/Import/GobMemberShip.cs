/*
 * Declares four membership kinds, numbered 0 to 3 by declaration order, so reordering changes
 * their values.
 */
namespace PELTELOR.ElreVia.PLCopenXML.Ladder.Import
{
    public enum GobMemberShip
    {
        PartOfOr,
        PartOfBranch,
        PartOfNewNetwork,
        ParOfDirectAssignment
    } // end enum

} // end namespace
