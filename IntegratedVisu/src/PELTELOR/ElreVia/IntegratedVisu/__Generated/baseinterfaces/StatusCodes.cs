using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.baseinterfaces
{
	/// <summary>
	/// Shape type codes grouped by the summaries below; the values are consecutive from 0 to 48 and
	/// each group starts where the previous one ends, so inserting a code shifts every later group.
	/// </summary>
	public class StatusCodes
	{
		/// <summary>
		/// Geometric shapes
		/// </summary>
		public const short Code0 = 0 /*16#0*/;
		public const short Code1 = 1 /*16#1*/;
		public const short Code2 = 2 /*16#2*/;
		public const short Code3 = 3 /*16#3*/;
		public const short Code4 = 4 /*16#4*/;
		public const short Code5 = 5 /*16#5*/;
		public const short Code6 = 6 /*16#6*/;
		public const short Code7 = 7 /*16#7*/;
		public const short Code8 = 8 /*16#8*/;
		public const short Code9 = 9 /*16#9*/;
		public const short Code10 = 10 /*16#A*/;
		public const short Code11 = 11 /*16#B*/;
		public const short Code12 = 12 /*16#C*/;
		public const short Code13 = 13 /*16#D*/;
		public const short Code14 = 14 /*16#E*/;
		public const short Code15 = 15 /*16#F*/;
		public const short Code16 = 16 /*16#10*/;
		public const short Code17 = 17 /*16#11*/;
		public const short Code18 = 18 /*16#12*/;
		public const short Code19 = 19 /*16#13*/;
		public const short Code20 = 20 /*16#14*/;
		public const short Code21 = 21 /*16#15*/;
		public const short Code22 = 22 /*16#16*/;
		public const short Code23 = 23 /*16#17*/;
		public const short Code24 = 24 /*16#18*/;
		public const short Code25 = 25 /*16#19*/;
		public const short Code26 = 26 /*16#1A*/;
		/// <summary>
		/// Used as the placeholder shape before a real shape has been assigned, so it must stay
		/// distinct from every real shape code.
		/// </summary>
		public const short Code27 = 27 /*16#1B*/;
		public const short Code28 = 28 /*16#1C*/;
		public const short Code29 = 29 /*16#1D*/;
		/// <summary>
		/// Mathematical-geometric shapes
		/// </summary>
		public const short Code30 = 30 /*16#1E*/;
		public const short Code31 = 31 /*16#1F*/;
		/// <summary>
		/// Logical shapes
		/// </summary>
		public const short Code32 = 32 /*16#20*/;
		public const short Code33 = 33 /*16#21*/;
		public const short Code34 = 34 /*16#22*/;
		public const short Code35 = 35 /*16#23*/;
		public const short Code36 = 36 /*16#24*/;
		/// <summary>
		/// System specific shapes
		/// </summary>
		public const short Code37 = 37 /*16#25*/;
		/// <summary>
		/// General shapes
		/// </summary>
		public const short Code38 = 38 /*16#26*/;
		public const short Code39 = 39 /*16#27*/;
		public const short Code40 = 40 /*16#28*/;
		public const short Code41 = 41 /*16#29*/;
		/// <summary>
		/// shape that is used if the shape hasn't been set yet.
		/// </summary>
		public const short Code42 = 42 /*16#2A*/;
		/// <summary>
		/// Text fields
		/// </summary>
		/// text field without any interaction (read-only) or further settings
		public const short Code43 = 43 /*16#2B*/;
		/// text field for values
		public const short Code44 = 44 /*16#2C*/;
		/// text field for 2 values
		public const short Code45 = 45 /*16#2D*/;
		/// edit-symbol for online change of variables
		public const short Code46 = 46 /*16#2E*/;
		/// text field for strings
		public const short Code47 = 47 /*16#2F*/;
		/// text field with support for unicode (UTF-8)
		public const short Code48 = 48 /*16#30*/;

		/// <summary>
		/// Holds only constants and the static default, so instances carry no state.
		/// </summary>
		public StatusCodes()
		{
		}

		/// <summary>
		/// Shape Identifier for exported code
		/// </summary>
		public static short DefaultCode = __Predefined.__ConversionFunctions.UINT_TO_INT(61440 /*16#F000*/);
	}
}
