/*
 * Keeps four ASCII character codes as public, writable short fields, set by their initializers;
 * the constructor and __Init take a global context but assign nothing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System;
using System.Collections.Generic;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{

	/// <summary>
	/// Character codes as decimal values: '0', carriage return, line feed and '.'.
	/// </summary>
	public class CharCodes
	{
	
		public short DigitZero = (short) 48 ;
		public short CarriageReturn = (short) 13 ;
		public short LineFeed = (short) 10 ;
		public short Period = (short) 46 ;
	    
		public CharCodes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    // A non-null context of any other type makes this cast throw InvalidCastException.
		    var Context = (__GlobalContext) GlobalContext;
		}
	}
}
