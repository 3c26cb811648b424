/*
 * Defines the axis scaling mode codes as short constants in the visuelemtrace namespace; the first
 * visuelemtrace block only imports namespaces and declares nothing.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
#region BlockPPrefix3SFPlotGraphicsPAxisScalerTrace in namespace visuelemtrace 

namespace visuelemtrace
{
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
}
#endregion

#region BlockPPrefix3SFPlotGraphicsPlotData2Trace in namespace visuelemtrace 

namespace visuelemtrace
{

using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;


/// <summary>
/// ComputeAxisRange compares against the literal 0, which matches ModeAuto. Fixed and extended are
/// handled alike there.
/// </summary>
public class AxisScaleModes
{
  /// <summary>
  /// As C# constants these values are copied into calling code when it compiles, so changing one
  /// means rebuilding everything that uses it.
  /// </summary>
  public const short ModeAuto= 0;
  public const short ModeFixed= 1;
  public const short ModeExtended= 2;
  /// <summary>
  /// Instances carry no state; the class only groups the constants.
  /// </summary>
  public AxisScaleModes()
  {
  }
}
}
#endregion BlockPPrefix3SFPlotGraphicsPlotData2Trace

}
