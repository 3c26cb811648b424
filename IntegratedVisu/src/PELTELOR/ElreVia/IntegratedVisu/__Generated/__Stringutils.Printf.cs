/*
 * Formats text into a CharBufferString through the global visualization instance's FormatPrintf.
 * Printf unpacks the destination's chars, capacity and string type and the format's chars, then
 * hands them to FormatText.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Stringutils
        {
            public bool FormatText(char[] destination, int destinationSize, long stringType, char[] format, object arguments, long argumentCount, IGlobalContext GlobalContext)
            {
                // The cast throws InvalidCastException for any IGlobalContext that is not
                // __GlobalContext.
                return ((__GlobalContext)(GlobalContext)).__theglobalvisualizationinstance__.FormatPrintf(destination, destinationSize, stringType, format, arguments, argumentCount);
            }
            
            public void Printf(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString format, object arguments, long argumentCount, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                // The call goes through context.Stringutils rather than this instance, and
                // FormatText's bool result is not returned to Printf's caller.
                context.Stringutils.FormatText(destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), destination.__getStringType(GlobalContext), format.GetChars(GlobalContext), arguments, argumentCount, GlobalContext);
            }
        }
    }
}
