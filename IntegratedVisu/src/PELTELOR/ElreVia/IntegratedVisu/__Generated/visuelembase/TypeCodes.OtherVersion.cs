/*
 * Fifteen named short constants, TypeZero through TypeFourteen, carry the values 0 to 14 in order,
 * so each name matches its number. Because they are const, their values are copied into every
 * compiled caller, which must be rebuilt when one changes.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class TypeCodes
	{
		public const short TypeZero = 0;
		public const short TypeOne = 1;
		public const short TypeTwo = 2;
		public const short TypeThree = 3;
		public const short TypeFour = 4;
		public const short TypeFive = 5;
		public const short TypeSix = 6;
		public const short TypeSeven = 7;
		public const short TypeEight = 8;
		public const short TypeNine = 9;
		public const short TypeTen = 10;
		public const short TypeEleven = 11;
		public const short TypeTwelve = 12;
		public const short TypeThirteen = 13;
		public const short TypeFourteen = 14;
	}
}
