using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The checksums of the generated structures, which rotate each member within 32 bits
    /// (__Predefined.__Rotate), through a structure of the generated assembly that the default
    /// profile loads.
    /// </summary>
    public class ChecksumTests
    {
        private static long PointChecksum(float x, float y)
        {
            Host.Start();
            Assembly generated = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "PELTELOR.ElreVia.IntegratedVisu");
            Type type = generated.GetType("PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D", true);
            object point = Activator.CreateInstance(type);
            type.GetField("X").SetValue(point, x);
            type.GetField("Y").SetValue(point, y);
            return (long)type.GetMethod("__checksum").Invoke(point, null);
        }

        [Fact]
        public void ChecksumRotatesEachMemberWithinThirtyTwoBitsSoTheOrderCounts()
        {
            Assert.Equal(0L, PointChecksum(0, 0));
            Assert.Equal(67108864L, PointChecksum(4, 0));
            Assert.Equal(536870912L, PointChecksum(0, 4));
            Assert.Equal(4294967295L, PointChecksum(-1, 0));
        }
    }
}
