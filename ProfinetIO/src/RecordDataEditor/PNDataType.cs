/*
 * Record-data value types, each mapped to a fixed numeric code. The codes are explicit and not in
 * member order, so the number, not the position, identifies a type.
 */
namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor {
	using System;
	public enum PNDataType {
		Bit = 1000,
		BitArea = 1001,
		Integer8 = 2,
		/// <summary>
		/// These are implicit: Integer16 = 3 and Integer32 = 4 after Integer8 = 2, and likewise
		/// Unsigned16 = 6 and Unsigned32 = 7.
		/// </summary>
		Integer16,
		Integer32,
		Integer64 = 55,
		Unsigned8 = 5,
		Unsigned16,
		Unsigned32,
		Unsigned64 = 56,
		Float32 = 8,
		Float64 = 15,
		BinaryDate = 50,
		TimeOfDaywithdateindication = 12,
		TimeOfDaywithoutdateindication = 52,
		TimeDifferencewithdateindication = 53,
		TimeDifferencewithoutdateindication = 54,
		NetworkTime = 58,
		NetworkTimeDifference = 59,
		VisibleString = 9,
		OctetString = 10,
		Float32Status8 = 101,
		F_MessageTrailer4Byte = 110,
		F_MessageTrailer5Byte = 111,
		Unsigned8Unsigned8 = 102,
		/// <summary>
		/// This has the same value, 101, as Float32Status8, so the two compare equal.
		/// </summary>
		Float32Unsigned8 = 101,
		Boolean = 1,
		V2 = 115,
		L2 = 116,
		UnicodeString8 = 40,
		/// <summary>
		/// Implicit values 41 and 42 follow UnicodeString8 = 40.
		/// </summary>
		Item61131_STRING,
		Item61131_WSTRING,
		TimeStamp = 60,
		TimeStampDifference = 61,
		TimeStampDifferenceShort = 62,
		OctetString2Unsigned8 = 103,
		Unsigned16_S = 104,
		Integer16_S = 105,
		Unsigned8_S = 106,
		OctetString_S = 107,
		N2 = 113,
		N4 = 114,
		X2 = 123,
		X4 = 124,
		E2 = 121,
		C4 = 122,
		Unipolar216 = 125,
		R2 = 117,
		T2 = 118,
		T4 = 119,
		D2 = 120
	}
}
