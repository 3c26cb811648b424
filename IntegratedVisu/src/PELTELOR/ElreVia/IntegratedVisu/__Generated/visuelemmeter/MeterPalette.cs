namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

/// <summary>
/// Holds seven named color values as long fields, each assigned in the constructor from a hex
/// literal. __Init leaves them unchanged.
/// </summary>
public class MeterPalette
{
	public long Black;
	
	public long White;
	
	public long Silver;
	
	public long Navy;
	
	public long Green;
	
	public long Red;
	
	public long Blue;
	
	
	public MeterPalette(IGlobalContext GlobalContext)
	{
		// Each literal is above int.MaxValue, so storing it in a long keeps it positive.
		this.Black = ((long) (0xff000000));
		this.White = ((long) (0xffffffff));
		this.Silver = ((long) (0xffd4d0c8));
		this.Navy = ((long) (0xff808080));
		this.Green = ((long) (0xff404040));
		this.Red = ((long) (0xffff0000));
		this.Blue = ((long) (0xff0000ff));
	}
	
	public void __Init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
	}
}
