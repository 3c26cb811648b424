namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	/// <summary>
	/// Data type and access codes for online variables, held as instance fields set once in the
	/// constructor; __Init sets nothing.
	/// </summary>
	public class TypeCodes2
	{
		public short TypeNone;
		public short TypeBool;
		public short TypeByte;
		public short TypeWord;
		public short TypeDWord;
		public short TypeSInt;
		public short TypeInt;
		public short TypeShortInt;
		public short TypeUSInt;
		public short TypeUInt;
		public short TypeUDInt;
		public short TypeReal;
		public short TypeLReal;
		public short TypeString;
		public short TypeWString;
		public short TypeTime;
		public short TypeDate;
		public short TypeTimeOfDay;
		public short TypeDateTime;
		public short TypeEnum;
		public short TypeArray;
		public short TypeStruct;
		public short TypePointer;
		public short TypeReference;
		public short TypeLTime;
		public short TypeLDate;
		public short TypeLTimeOfDay;
		public short TypeLDateTime;
		public short AccessRead;
		public short AccessWrite;
		public short AccessReadWrite;
		public short AccessNone;
		public short DefaultPrecision;
		public long MaxSize;
		/// <summary>
		/// The element-info request codes that the elements compare RequestedInfo with (zb the element number, Param1, that
		/// the frames hand their children; za the pointer's look over an element; zd, ToggleState the input-disabled flag, ...)
		/// and aqd, the result of an element that leaves a request to HandleElementInfo. Their values are
		/// this build's own, distinct from each other, from TypeReference (22, the dialog scaling request) and aqd from the
		/// results AccessRead..AccessNone.
		/// </summary>
		public short yu;
		public short yv;
		public short yw;
		public short yx;
		public short yy;
		public short za;
		public short zb;
		public short zd;
		public short ze;
		public short anz;
		public short bbf;
		public short EditElement;
		public short bjd;
		public short DialogProperties;
		public short ToggleState;
		public short cwe;
		public short dez;
		public short dly;
		public short dlz;
		public short aqd;

		public TypeCodes2(IGlobalContext GlobalContext) {
			TypeNone = (short) 0;
			TypeBool = (short) 1;
			TypeByte = (short) 2;
			TypeWord = (short) 3;
			TypeDWord = (short) 4;
			TypeSInt = (short) 5;
			TypeInt = (short) 6;
			// TypeShortInt and TypeInt share code 6, so a switch over these codes cannot give them
			// separate cases.
			TypeShortInt = (short) 6;
			TypeUSInt = (short) 7;
			TypeUInt = (short) 8;
			TypeUDInt = (short) 9;
			TypeReal = (short) 10;
			TypeLReal = (short) 11;
			TypeString = (short) 12;
			TypeWString = (short) 13;
			TypeTime = (short) 14;
			TypeDate = (short) 15;
			TypeTimeOfDay = (short) 16;
			TypeDateTime = (short) 17;
			TypeEnum = (short) 18;
			TypeArray = (short) 19;
			TypeStruct = (short) 20;
			TypePointer = (short) 21;
			TypeReference = (short) 22;
			TypeLTime = (short) 23;
			TypeLDate = (short) 24;
			TypeLTimeOfDay = (short) 25;
			TypeLDateTime = (short) 26;
			// Access codes restart at 0 and overlap the type codes, so a bare short is only
			// meaningful when its role is known.
			AccessRead = (short) 0;
			AccessWrite = (short) 1;
			AccessReadWrite = (short) 2;
			AccessNone = (short) 3;
			DefaultPrecision = (short) 10;
			// Stored as long because 65536 is one past the largest short value.
			MaxSize = (long) 65536;
			yu = (short) 1;
			yv = (short) 2;
			yw = (short) 3;
			yx = (short) 4;
			yy = (short) 5;
			za = (short) 7;
			zb = (short) 8;
			zd = (short) 10;
			ze = (short) 11;
			anz = (short) 12;
			bbf = (short) 13;
			EditElement = (short) 14;
			bjd = (short) 15;
			DialogProperties = (short) 16;
			ToggleState = (short) 17;
			cwe = (short) 23;
			dez = (short) 24;
			dly = (short) 25;
			dlz = (short) 26;
			aqd = (short) 4;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
		}
	}

}
