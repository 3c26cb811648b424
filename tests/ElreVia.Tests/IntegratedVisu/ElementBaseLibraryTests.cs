/*
 * Checksum, region, deep-copy and frame-manager functions are called through a global context
 * built by hand, as the generated elements call them. Context() fills only the holders those
 * functions read: the corner constants, the CRC-32 seed and a 256-entry table computed here. Each
 * test builds its own context, so no test shares state with another. The frame test also adds the
 * string utilities' object container and the result codes before it makes its manager, which reads
 * both.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using ObjectContainer = PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.ObjectContainer;
using ChildSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots;
using RotationHandles = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles;
using TypedValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TypedValue;
using VisuConstants = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuConstants;
using VisuFrameManager = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuFrameManager;
using VisuResultCodes = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuResultCodes;
using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The element base library's checksum and region functions (__Visuelembase), called as the
    /// generated elements call them: through the global context.
    /// </summary>
    public class ElementBaseLibraryTests
    {
        /// <summary>
        /// The context with the holders that these functions read, as the constructor
        /// (__GlobalContext.Constructor.cs, which waits on the core) sets them: the corner indexes and the
        /// CRC-32 seed and table (the reflected table that its literals hold).
        /// </summary>
        private static __GlobalContext Context()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visuelembase = new __GlobalContext.__Visuelembase();
            context.Visuelembase.Constants2 = new VisuConstants(context);
            // 4294967295 is 0xFFFFFFFF, the usual CRC-32 starting register.
            context.Visuelembase.Crc32Seed = 4294967295L;
            context.Visuelembase.Crc32Table = new long[256];
            // Each entry shifts its index right eight times, XORing 0xEDB88320 whenever the bit
            // shifted out was 1; index 1, for instance, ends as 0x77073096.
            for (long index = 0; index < 256; index++)
            {
                long entry = index;
                for (int bit = 0; bit < 8; bit++)
                    entry = (entry & 1) != 0 ? (entry >> 1) ^ 0xEDB88320L : entry >> 1;
                context.Visuelembase.Crc32Table[index] = entry;
            }
            return context;
        }

        private static VisuPoint Point(__GlobalContext context, short x, short y)
        {
            VisuPoint point = new VisuPoint(context);
            point.X = x;
            point.Y = y;
            return point;
        }

        [Fact]
        public void AddChecksumChainsTheCrc32OfEachValueMostSignificantByteFirst()
        {
            __GlobalContext context = Context();
            // 0x2144DF1C is the CRC-32 of four zero bytes, so a zero value with a zero running
            // checksum still counts as four bytes.
            Assert.Equal(0x2144DF1CL, context.Visuelembase.VisuFctAddChecksum(0, 0, context));
            // The result is passed back as the running checksum, so the second call continues the
            // same CRC; the expected total only comes out if each value is fed high byte first.
            long checksum = context.Visuelembase.VisuFctAddChecksum(0, 0x61626364L, context);
            // The CRC-32 of the eight bytes "abcd1234".
            Assert.Equal(1027584326L, context.Visuelembase.VisuFctAddChecksum(checksum, 0x31323334L, context));
        }

        [Fact]
        public void TextChecksumEndsAtTheTerminatorWhateverTheBufferHoldsAfterIt()
        {
            __GlobalContext context = Context();
            char[] first = "OK\0xyz".ToCharArray();
            char[] second = "OK\0abc".ToCharArray();
            // The callers pass the length in bytes: two characters of two bytes.
            long checksum = context.Visuelembase.ComputeChecksum(first, 4, context);
            // The two buffers differ only after the terminator, so equal checksums show that
            // reading stops there.
            Assert.Equal(checksum, context.Visuelembase.ComputeChecksum(second, 4, context));
            // Here a character stands where the other buffers had the terminator, and the checksum
            // must change.
            Assert.NotEqual(checksum, context.Visuelembase.ComputeChecksum("OK!".ToCharArray(), 4, context));
        }

        [Fact]
        public void RegionsKeepTheirEdgesAndAreDeflatedTopLeftBottomRight()
        {
            __GlobalContext context = Context();
            __GlobalContext.__Visuelembase library = context.Visuelembase;
            ChildSlots region = new ChildSlots(context);
            // Corners 10,20 and 49,29 give a top-right corner of 49,20.
            library.SetRectangleCorners(Point(context, 10, 20), Point(context, 49, 29), region, context);
            Assert.Equal(49, region.Items[library.Constants2.CornerTopRight].X);
            Assert.Equal(20, region.Items[library.Constants2.CornerTopRight].Y);
            // The bottom-right corner itself is inside while x 50 is not, so the region's edges
            // are inclusive.
            Assert.True(library.IsPointInRegion(Point(context, 49, 29), region, context));
            Assert.False(library.IsPointInRegion(Point(context, 50, 29), region, context));
            // A turned element (a diamond about 10,10): a corner of its bounding box lies outside it.
            ChildSlots turned = new ChildSlots(context);
            // The diamond's corners are 10,0, 20,10, 10,20 and 0,10, with a bounding box of 0..20
            // on both axes.
            int[] corners = { 10, 0, 20, 10, 10, 20, 0, 10 };
            for (int i = 0; i < 4; i++)
            {
                turned.Items[i].X = (short)corners[2 * i];
                turned.Items[i].Y = (short)corners[2 * i + 1];
            }
            Assert.True(library.IsPointInRegion(Point(context, 10, 10), turned, context));
            // 2,2 lies inside that box, but its distance from the centre is 8 + 8 = 16 > 10, so it
            // lies outside the diamond.
            Assert.False(library.IsPointInRegion(Point(context, 2, 2), turned, context));

            // The arguments apply top 1, left 2, bottom -3, right -4, and a negative amount grows
            // the region: 10,20..49,29 becomes 12,21..53,32.
            library.DeflateRegion(region, 1, 2, -3, -4, context);
            VisuRectangle rect = library.RegionToRect(region, context);
            Assert.Equal(new short[] { 12, 21, 53, 32 }, new[] { rect.TopLeft.X, rect.TopLeft.Y, rect.BottomRight.X, rect.BottomRight.Y });
        }

        /// <summary>A deep copy owns its corners and texts: turning the copy's handles or changing its caption leaves the
        /// source as it was.</summary>
        [Fact]
        public void DeepCopiesOwnTheirCornersAndTexts()
        {
            __GlobalContext context = Context();
            RotationHandles handles = new RotationHandles(context);
            handles.Geometry.Items[1].X = 10;
            handles.StartHandle.X = 5;
            RotationHandles handlesCopy = (RotationHandles)handles.__getDeepCopy(context);
            // Refresh on the copy moves its start handle (5) into geometry item 0; the source's
            // item 0 must stay 0.
            handlesCopy.Refresh(context);
            Assert.Equal(5, handlesCopy.Geometry.Items[0].X);
            Assert.Equal(0, handles.Geometry.Items[0].X);

            TypedValue value = new TypedValue(context);
            value.Buffer.Caption = "A".ToCharArray();
            TypedValue valueCopy = (TypedValue)value.__getDeepCopy(context);
            // A new array is assigned to the copy's caption; the source keeps "A" only if the
            // copy's buffer is its own.
            valueCopy.Buffer.Caption = "B".ToCharArray();
            Assert.Equal("A", new string(value.Buffer.Caption));
        }

        private sealed class Frame : IFrameElement
        {
            public short __getVisualizationCount(IGlobalContext GlobalContext) { return 2; }
            public IVisualisationIEC GetVisualization(short index, IGlobalContext GlobalContext) { return null; }
            public short GetVisuIndex(IVisuStructClientData clientData, IGlobalContext GlobalContext) { return 0; }
            public bool SetVisuIndex(IVisuStructClientData clientData, short index, IGlobalContext GlobalContext) { return true; }
        }

        /// <summary>Removing a frame name that was never registered (a frame with one screen registers none) reports
        /// NotFound and leaves the registered frames.</summary>
        [Fact]
        public void RemovingAnUnregisteredFrameReportsNotFound()
        {
            __GlobalContext context = Context();
            // The frame manager keeps its names in the string utilities' object container and
            // reports through the result codes, so both are set before it is made.
            context.Stringutils = new __GlobalContext.__Stringutils();
            context.Stringutils.ObjectContainer = new ObjectContainer(context);
            context.Visuelembase.VisuResultCodes = new VisuResultCodes(context);
            VisuFrameManager frames = new VisuFrameManager(context);
            frames.AddElement(new __IecString(255, "Main.Frame1"), new Frame(), context);
            Assert.Equal(-1, frames.RemoveElement(new __IecString(255, "Main.Frame2"), context));
            Assert.Equal(1, frames.GetElementCount(context));
            // Removing the registered name returns 0 and empties the manager.
            Assert.Equal(0, frames.RemoveElement(new __IecString(255, "Main.Frame1"), context));
            Assert.Equal(0, frames.GetElementCount(context));
        }
    }
}
