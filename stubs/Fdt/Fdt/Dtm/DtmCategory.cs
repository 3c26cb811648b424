// Stand-in for the FDT container (outside code, no package serves it): the categories of a DTM.
namespace Fdt.Dtm
{
    public enum DtmCategory
    {
        Device,
        Communication,
        Gateway,
        Collection,
        Array
    }
}
