// Stand-in for the IDE platform: the IEC data type codes that a device scan's extra column names as its type.
namespace PELTELOR.ElreVia.Core.Devices
{
    public enum IEC_Datatypes_Elrevia : ushort
    {
        STRING
    }
}
