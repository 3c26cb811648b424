/*
 * Checks the reader that unpacks a client event's payload. Each short in the data carries one
 * byte; two bytes make an int and four make a long, in the order given to Initialize. Reader wraps
 * the shorts in a VisuEvent and hands Initialize its data and the size that fby derives from it.
 * The tests then read ints, longs and zero-terminated texts, and read past the end to see the
 * error flag raised.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using ByteBuffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ByteBuffer;
using VisuEvent = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent;
using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The reader of a client event's data (visuelembase.ByteBuffer), as the input state and the
    /// editbox read it: one byte to each short, in the byte order that Initialize is given; the words that
    /// carry a point are unpacked with ext.
    /// </summary>
    public class ByteBufferTests
    {
        /// <summary>
        /// Fills in the library instances that the event, fby and ext are reached through, and the
        /// event kind object, before any reader is built.
        /// </summary>
        private static __GlobalContext Context()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visuelembase = new __GlobalContext.__Visuelembase();
            context.Cmpvisuhandler = new __GlobalContext.__Cmpvisuhandler();
            context.Cmpvisuhandler.EventKind = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.EventKind(context);
            return context;
        }

        private static ByteBuffer Reader(__GlobalContext context, short[] data, short byteOrder)
        {
            // The payload as an event carries it, its size taken as the readers take it.
            VisuEvent visuEvent = new VisuEvent(context);
            visuEvent.Data = data;
            // Count is set to the whole array before fby is asked about the event.
            visuEvent.Count = data.Length;
            ByteBuffer buffer = new ByteBuffer(context);
            buffer.Initialize(visuEvent.Data, context.Visuelembase.fby(visuEvent, context), byteOrder, context);
            return buffer;
        }

        [Fact]
        public void ReadsInTheGivenByteOrderAndFailsWithoutMovingPastTheLength()
        {
            __GlobalContext context = Context();
            // With order 1 the pair 0x34, 0x12 reads as 0x1234; the next four bytes 78 56 34 12
            // form the long 0x12345678, which ext splits into X 0x1234 from the high word and Y
            // 0x5678 from the low word.
            short[] data = { 0x34, 0x12, 0x78, 0x56, 0x34, 0x12 };

            ByteBuffer little = Reader(context, data, 1);
            BoolWrapper error = new BoolWrapper(false);
            Assert.Equal(0x1234, little.ReadInt(error, context));
            VisuPoint point = context.Visuelembase.ext(little.ReadLong(error, context), context);
            Assert.Equal(0x1234, point.X);
            Assert.Equal(0x5678, point.Y);
            Assert.False(error.value);
            // All six bytes are used up, so another long cannot be read: it returns 0 and sets the
            // error flag.
            Assert.Equal(0L, little.ReadLong(error, context));
            Assert.True(error.value);
            // Seek takes an absolute byte offset: offset 4 is the pair 0x34, 0x12, so the reader
            // still works after the failed read.
            little.Seek(4, context);
            Assert.Equal(0x1234, little.ReadInt(new BoolWrapper(false), context));

            // Order 2 reads the same first pair big-endian as 0x3412; order 0 follows the
            // machine's own byte order.
            Assert.Equal(0x3412, Reader(context, data, 2).ReadInt(error, context));
            Assert.Equal(System.BitConverter.IsLittleEndian ? 0x1234 : 0x3412, Reader(context, data, 0).ReadInt(error, context));
        }

        [Fact]
        public void AppendCharsCopiesTheTextUpToItsTerminator()
        {
            __GlobalContext context = Context();
            // The zero after 66 ends the first text, and the second call resumes after it, at 67.
            ByteBuffer buffer = Reader(context, new short[] { 65, 66, 0, 67, 0 }, 0);
            char[] first = new char[8], second = new char[8];
            buffer.AppendChars(first, 8, new BoolWrapper(false), context);
            buffer.AppendChars(second, 8, new BoolWrapper(false), context);
            Assert.Equal("AB", new string(first).TrimEnd('\0'));
            Assert.Equal("C", new string(second).TrimEnd('\0'));
        }

        [Fact]
        public void AppendCharsCopiesATextThatRunsToTheEndOfTheData()
        {
            __GlobalContext context = Context();
            // Without a terminator the copy ends at the data's end and still yields the whole
            // text.
            ByteBuffer buffer = Reader(context, new short[] { 65, 66 }, 0);
            char[] text = new char[8];
            buffer.AppendChars(text, 8, new BoolWrapper(false), context);
            Assert.Equal("AB", new string(text).TrimEnd('\0'));
        }
    }
}
