/*
 * Owns three fixed-size arrays of 2001 entries each, plus a text buffer. The constructor allocates
 * nothing, so all four fields stay null until __Init is called. After __Init, every Handlers and
 * Elements slot holds its own newly built object.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterBuffers
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] Handlers;
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] Elements;
	
	public float[] Values;
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
	
	
	public MeterBuffers(IGlobalContext GlobalContext)
	{
	}
	
	public void __Init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		// Valid indices run from 0 to 2000, and each fill loop's bound must match the dimension
		// passed to the array helper.
		this.Handlers = (__Predefined.__ArrayCopy.__CREATE_0((new int[1] {(int) (2001)}), GlobalContext));
		for(int i=0;i<2001;i=i+1) {
			this.Handlers[(int) i]  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		}
		this.Elements = (__Predefined.__ArrayCopy.__CREATE_2((new int[1] {(int) (2001)}), GlobalContext));
		for(int i=0;i<2001;i=i+1) {
			this.Elements[(int) i]  = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
		}
		// Unlike the two object arrays, Values needs no fill loop, because its elements are
		// floats.
		this.Values = (__Predefined.__ArrayCopy.__CREATE_12((new int[1] {(int) (2001)}), GlobalContext));
		this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
	}
}
