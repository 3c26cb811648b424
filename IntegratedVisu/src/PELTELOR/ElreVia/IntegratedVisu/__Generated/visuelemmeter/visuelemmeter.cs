/*
 * Gathers a maximum value, a ratio, a default name and an empty text. All four are set only in the
 * constructor, and __Init changes nothing beyond casting the context. DefaultName uses the same
 * "<default>" text that MeterColorStyle gives Caption.
 */
using System;
using System.Text;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.ComponentModel.Design.Serialization;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
/* Definitions of static variables */
public class MeterDefaults {
	public long MaxValue;
	public float Ratio;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DefaultName;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyText;
	public MeterDefaults(IGlobalContext GlobalContext) {
		MaxValue = 2147483647L;
		Ratio = 3.1415927f;
		DefaultName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
		EmptyText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
	}
	public void __Init(IGlobalContext GlobalContext)
	{
		// This cast throws if the context is not a __GlobalContext.
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
	}
}
}
