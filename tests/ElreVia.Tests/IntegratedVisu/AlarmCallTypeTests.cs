using System.Linq;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The alarm table's call types (Visuelemsalarm.Sxq), which the host's element call tells apart by value.
    /// </summary>
    public class AlarmCallTypeTests
    {
        [Fact]
        public void CallTypesAreDistinctAndTheOwnOnesStayOffTheGivenOnes()
        {
            __GlobalContext context = new __GlobalContext();
            Sxq codes = new Sxq(context);
            AlarmTableConstants given = new AlarmTableConstants(context);
            short[] all = { codes.njp, codes.njs, codes.uzj, codes.uzk, codes.uzl, codes.uzm, codes.nju, codes.sxz, codes.uzo, codes.uzp, codes.uzq, codes.uzr, codes.uzu, codes.uzx };
            Assert.Equal(all.Length, all.Distinct().Count());
            short[] own = { codes.nju, codes.sxz, codes.uzo, codes.uzp, codes.uzq, codes.uzr, codes.uzu, codes.uzx };
            short[] byLines = { given.CallType_0, given.CallType_1, given.CallType_2, given.CallType_3, given.CallType_4, given.CallType_5, given.CallType_10 };
            Assert.Empty(own.Intersect(byLines));
        }
    }
}
