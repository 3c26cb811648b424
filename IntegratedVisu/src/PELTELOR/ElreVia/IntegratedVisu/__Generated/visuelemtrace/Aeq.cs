/*
 * Declares Aeq, which holds three short constants: hfx = 0, Aer = 1 and hw = 2. The other
 * namespace blocks in the file hold only using directives and declare no types.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using Ado = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado;
	using Acu = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector;
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using Ado = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado;
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	/// <summary>
	/// The three values are distinct and consecutive, so each can be told apart by a plain
	/// comparison or by a switch on a short. The class has no fields or methods, and its instances
	/// carry no data.
	/// </summary>
	public class Aeq
	{
		public const short hfx = (short)(0);
		public const short Aer = (short)(1);
		public const short hw = (short)(2);
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
}
