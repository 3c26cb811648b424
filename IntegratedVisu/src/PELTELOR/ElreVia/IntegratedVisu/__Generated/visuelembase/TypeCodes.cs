/*
 * Short codes for fifteen data types, numbered 0 to 14 without gaps, from TypeBool to TypeWString,
 * with one code for each name.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

	public class TypeCodes
	{
		public const short TypeBool = (short)0;
		public const short TypeSInt = (short)1;
		public const short TypeInt = (short)2;
		public const short TypeDInt = (short)3;
		public const short TypeLInt = (short)4;
		public const short TypeUSInt = (short)5;
		public const short TypeUInt = (short)6;
		public const short TypeUDInt = (short)7;
		public const short TypeULInt = (short)8;
		public const short TypeReal = (short)9;
		public const short TypeLReal = (short)10;
		public const short TypeTime = (short)11;
		public const short TypeLTime = (short)12;
		public const short TypeString = (short)13;
		public const short TypeWString = (short)14;
	}
}
