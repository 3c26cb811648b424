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
	/// The calls that the other generation Abr makes on the same lines give njs, uzj..uzm and uzz: its first
	/// call when the visualisation is set (een, CallType_0), the display options of one alarm (fyh, CallType_2,
	/// with DataType_1), then the update's three calls (fyi, fyj, fyk: CallType_3..5; fyh..fyl are the old
	/// names of CallType_2..10 in AlarmTableConstants' order, een/eeo named before them).
	/// No line gives the other call types (nju, sxz, uzo, uzp, uzq, uzr, uzu, uzx) a value: they are this
	/// build's own, 11..18 in the order the fields are declared, distinct and outside the call types that
	/// lines give (0..5 and AlarmTableConstants' CallType_10); the host's element call (this build's
	/// stand-in) only tells them apart.
	/// </summary>
	public class Sxq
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
		public Sxq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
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
