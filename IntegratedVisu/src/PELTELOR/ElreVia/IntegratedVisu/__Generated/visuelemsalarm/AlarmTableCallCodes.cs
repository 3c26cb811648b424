namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// The alarm table's call and data type codes (the callers' holder Visuelemsalarm.AlarmTableCallCodes):
	/// the start call type njp is CallType_1 and the empty data type uzy DataType_0 of AlarmTableConstants; the header's
	/// data type is 7 and the cells' run 102..110 (TryMapPriority's literals on TryGetRowIndex's lines, the
	/// cells indexed by code - 102); the priority, group and name comparers request their texts with the
	/// codes of the column slots they are put in (8, 9, 11), as the header's comparer does with 7.
	/// njs is the element's first call when the visualisation is set (CallType_0), uzj the display options of one alarm
	/// (CallType_2, with the data type uzz, DataType_1), uzk..uzm the update's three calls (CallType_3..5).
	/// The other call types (nju, sxz, uzo, uzp, uzq, uzr, uzu, uzx) are this
	/// build's own, 11..18 in the order the fields are declared, distinct and outside the call types
	/// above (0..5 and AlarmTableConstants' CallType_10); the host's element call (this build's
	/// stand-in) only tells them apart.
	/// </summary>
	public class AlarmTableCallCodes
	{
		public short njp;
		public short njs;
		public short nju;
		public short sxz;
		public short uzj;
		public short uzk;
		public short uzl;
		public short uzm;
		public short uzo;
		public short uzp;
		public short uzq;
		public short uzr;
		public short uzu;
		public short uzx;
		public short uzy;
		public short uzz;
		public short vaa;
		public short vab;
		public short vac;
		public short vad;
		public short vae;
		public short vaf;
		public AlarmTableCallCodes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			njp = 1;
			njs = 0;
			uzj = 2;
			uzk = 3;
			uzl = 4;
			uzm = 5;
			uzo = 13;
			uzp = 14;
			uzq = 15;
			uzr = 16;
			uzu = 17;
			uzx = 18;
			nju = 11;
			sxz = 12;
			uzy = 0;
			uzz = 1;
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
