namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// The alarm table's call and data type codes (the callers' holder Visuelemsalarm.Sxq), under the old
	/// name, as no file declares the class. Only the codes whose values a line of the code gives stand here:
	/// the start call type is CallType_1 and the empty data type DataType_0 of AlarmTableConstants (the other
	/// version of the call parameter starts with those where this one starts with njp and uzy); the header's
	/// data type is 7 and the cells' run 102..110 (TryMapPriority's literals on TryGetRowIndex's lines, the
	/// cells indexed by code - 102); the priority, group and name comparers request their texts with the
	/// codes of the column slots they are put in (8, 9, 11), as the header's comparer does with 7.
	/// </summary>
	public class Sxq
	{
		public short njp;
		public short uzy;
		public short vaa;
		public short vab;
		public short vac;
		public short vad;
		public short vae;
		public short vaf;
		public Sxq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			njp = 1;
			uzy = 0;
			vaa = 7;
			vab = 8;
			vac = 9;
			vad = 11;
			vae = 102;
			vaf = 110;
		}
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
}
