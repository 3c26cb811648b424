namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// The IEC type class that an object's CANopen data type is read as (CanEdsFile.GetDataType).
    /// </summary>
    public enum CanTypeclass
    {
        TYPE_BOOL,
        TYPE_SINT,
        TYPE_INT,
        TYPE_DINT,
        TYPE_USINT,
        TYPE_UINT,
        TYPE_UDINT,
        TYPE_REAL,
        TYPE_LREAL,
        TYPE_DATE,
        TYPE_TOD,
        TYPE_TIME,
        TYPE_DWORD,
        TYPE_ARRAY
    }
}
