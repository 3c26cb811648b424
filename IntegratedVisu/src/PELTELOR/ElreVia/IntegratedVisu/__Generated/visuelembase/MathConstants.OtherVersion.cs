/*
 * Holds Pi as a float, set in the constructor to 3.1415927f, the float nearest π. __Init only
 * casts the context and throws InvalidCastException for any other context type.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public  partial class MathConstants
	{
		public float Pi;//= 3.1415927;
		
		public MathConstants(IGlobalContext GlobalContext){
			Pi = 3.1415927f;
		}
		
		public void __Init(IGlobalContext GlobalContext){
			__GlobalContext __global=(__GlobalContext)GlobalContext;
		}
		
	}
}
