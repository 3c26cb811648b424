namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	// Describes one entry of a PDO mapping:
	public class PDOITEM
	{
		/// <summary>
		/// One PDO mapping entry; uiLength of zero is shown as an empty length cell.
		/// </summary>
		public uint uiTag;
		public uint uiIndex;
		public ushort usSubIndex;
		public string stName;
		public uint uiLength;
		public bool bReadOnly;
		public bool bMappingReadOnly;
	}
}
