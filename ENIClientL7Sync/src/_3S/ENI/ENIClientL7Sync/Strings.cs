/*
 * Declares the empty type whose name anchors the shared resource lookup.
 */
namespace PELTELOR.ENI.ENIClientL7Sync
{
    class Strings { }
}
