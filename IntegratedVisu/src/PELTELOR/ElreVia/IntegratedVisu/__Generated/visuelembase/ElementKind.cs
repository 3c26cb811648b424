/*
 * Declares eight short constants valued 0 through 7, plus a static count of them.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using IECTime = System.UInt32;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ElementKind
{
	public const short Kind0=0;
	public const short Kind1=1;
	public const short Kind2=2;
	public const short Kind3=3;
	public const short Kind4=4;
	public const short Kind5=5;
	public const short Kind6=6;
	public const short Kind7=7;
	public ElementKind()
	{
	}

	/// <summary>
	/// Equals the eight constants Kind0 to Kind7; being static rather than const, it can change at
	/// run time.
	/// </summary>
	public static short KindCount=8;
}
}
