/*
 * Lists element item codes as short constants from 0 to 20. Because they are const, their values
 * are compiled into any code that uses them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
	public class ElementItemCodes
	{
		public const short Item0 = 0 /*16#0*/;
		/// <summary>
		/// No constant has the value 1, so the list jumps from Item0 to Item2.
		/// </summary>
		public const short Item2 = 2 /*16#2*/;
		public const short Item3 = 3 /*16#3*/;
		public const short Item4 = 4 /*16#4*/;
		public const short Item5 = 5 /*16#5*/;
		public const short Item6 = 6 /*16#6*/;
		public const short Item7 = 7 /*16#7*/;
		public const short Item8 = 8 /*16#8*/;
		public const short Item9 = 9 /*16#9*/;
		public const short Item10 = 10 /*16#A*/;
		public const short Item11 = 11 /*16#B*/;
		public const short Item12 = 12 /*16#C*/;
		public const short Item13 = 13 /*16#D*/;
		public const short Item14 = 14 /*16#E*/;
		public const short Item15 = 15 /*16#F*/;
		public const short Item16 = 16 /*16#10*/;
		public const short Item17 = 17 /*16#11*/;
		public const short Item18 = 18 /*16#12*/;
		public const short Item19 = 19 /*16#13*/;
		public const short Item20 = 20 /*16#14*/;
		public ElementItemCodes()
		{
		}
	}
}
